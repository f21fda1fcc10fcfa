using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace MemWord.Tests
{
    /// <summary>
    /// Answers the message boxes that the code under test shows, in turn with the given answers
    /// (then OK), and keeps their texts; works any other window that opens, by the name of its
    /// type, as the test says, on the window's thread.
    /// </summary>
    sealed class Dialogs : IDisposable
    {
        static readonly FieldInfo TextField = typeof(Form).Assembly
            .GetType("System.Windows.Forms.MessageBox+MessageBoxForm")
            .GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);

        readonly List<string> texts = new List<string>();
        readonly Queue<DialogResult> answers;
        readonly HashSet<Form> seen = new HashSet<Form>();
        readonly ConcurrentDictionary<string, Action<Form>> handlers = new ConcurrentDictionary<string, Action<Form>>();
        volatile bool stop;

        public Dialogs(params DialogResult[] answers)
        {
            this.answers = new Queue<DialogResult>(answers);
            new Thread(Watch) { IsBackground = true }.Start();
        }

        /// <summary>What to do with a window of the named type when it opens.</summary>
        public Dialogs On(string type, Action<Form> handler)
        {
            handlers[type] = handler;
            return this;
        }

        public string[] Texts
        {
            get { lock (texts) return texts.ToArray(); }
        }

        void Watch()
        {
            while (!stop)
            {
                Form[] forms;
                try
                {
                    forms = Application.OpenForms.Cast<Form>().ToArray();
                }
                catch (InvalidOperationException)
                {
                    continue;
                }
                foreach (Form form in forms)
                {
                    Action<Form> handler;
                    if (form == null || !form.IsHandleCreated || !form.Visible || seen.Contains(form))
                    {
                        continue;
                    }
                    if (form.GetType().Name == "MessageBoxForm")
                    {
                        seen.Add(form);
                        lock (texts) texts.Add((string)TextField.GetValue(form));
                        DialogResult answer = answers.Count > 0 ? answers.Dequeue() : DialogResult.OK;
                        form.BeginInvoke((Action)(() => form.DialogResult = answer));
                    }
                    else if (handlers.TryGetValue(form.GetType().Name, out handler))
                    {
                        seen.Add(form);
                        form.BeginInvoke(handler, form);
                    }
                }
                Thread.Sleep(50);
            }
        }

        public void Dispose()
        {
            stop = true;
        }
    }
}
