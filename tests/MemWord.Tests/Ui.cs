using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using LT.WinForm.ImageButton;

namespace MemWord.Tests
{
    /// <summary>Reaches a window's controls and works them as a user's mouse and keys do.</summary>
    static class Ui
    {
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        /// <summary>A field of the object, its own or its base class's.</summary>
        public static T Get<T>(object o, string name)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, Any);
                if (f != null)
                {
                    return (T)f.GetValue(o);
                }
            }
            throw new MissingFieldException(o.GetType().Name, name);
        }

        static void Call(object o, string method, params object[] args)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                MethodInfo m = t.GetMethod(method, Any, null, Array.ConvertAll(args, a => a.GetType()), null);
                if (m != null)
                {
                    m.Invoke(o, args);
                    return;
                }
            }
            throw new MissingMethodException(o.GetType().Name, method);
        }

        /// <summary>A left click on the named control of the form.</summary>
        public static void Click(object form, string control)
        {
            Click(Get<Control>(form, control));
        }

        public static void Click(Control c)
        {
            MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 1, 2, 2, 0);
            if (c is ImageButton)
            {
                Call(c, "OnMouseDown", e);
                Call(c, "OnMouseUp", e);
            }
            else
            {
                Call(c, "OnClick", EventArgs.Empty);
            }
            Application.DoEvents();
        }

        /// <summary>A left click at a point of the control, as its MouseClick sees it.</summary>
        public static void ClickAt(Control c, Point p)
        {
            Call(c, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0));
            Application.DoEvents();
        }

        /// <summary>Answers a dialog of the common dialogs: saves as the file, or prints.</summary>
        public static void Confirm(Form form, string file)
        {
            object owner = Get<object>(form, "owner");
            if (owner is SaveFileDialog)
            {
                Get<ComboBox>(owner, "fileNameComboBox").Text = file;
                Get<Button>(owner, "openSaveButton").PerformClick();
            }
            else
            {
                Get<Button>(owner, "accept_button").PerformClick();
            }
        }

        /// <summary>Moves the focus off the named control of the form.</summary>
        public static void Leave(object form, string control)
        {
            Call(Get<Control>(form, control), "OnLeave", EventArgs.Empty);
        }

        /// <summary>Types the text into the named box of the form.</summary>
        public static void Type(object form, string box, string text)
        {
            Get<Control>(form, box).Text = text;
        }

        /// <summary>Types the text into the named box of the form, ending with a key's release.</summary>
        public static void TypeKeys(object form, string box, string text, Keys key = Keys.D0)
        {
            Type(form, box, text);
            Call(Get<Control>(form, box), "OnKeyUp", new KeyEventArgs(key));
        }

        /// <summary>Signs the demo user in through the sign-in window, as the program starts, on a fresh stand-in server.</summary>
        public static void SignIn()
        {
            TestServer.Restart();
            NetMana.bookSel = null;
            using (FrmLogin login = new FrmLogin())
            {
                Type(login, "txtUser", "demo");
                Type(login, "txtPassword", "memword");
                Click(login, "btnLogin");
            }
        }

        /// <summary>Signs in and opens the main window, on the book page.</summary>
        public static MainForm OpenMain()
        {
            SignIn();
            // The movie of a program that ended before is disposed with its windows: a new
            // program makes it anew.
            typeof(LearnBack).TypeInitializer.Invoke(null, null);
            MainForm main = new MainForm();
            main.Show();
            Application.DoEvents();
            return main;
        }
    }
}
