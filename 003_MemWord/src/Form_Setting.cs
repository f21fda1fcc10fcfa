/*
 * Shows and edits one book's study settings for the signed-in user, kept on the server through
 * PcServerBinding. Get takes the selected book from NetMana.bookSel and calls ShowBkCfg, which
 * fetches a BookSetup into bookCfg and fills the controls from its string fields. The user edits
 * the daily quota, word order and the three study modes (scan, spell, listen) with their display
 * flags. The quota KeyUp handler keeps the estimated day count current, and each mode checkbox
 * handler keeps its panel and picture in step while refusing to clear the last mode. Saving packs
 * the controls back into a BookSetup, sends it with SetBookSetup and moves on to GoRecite;
 * resetting clears study records and reloads. Get must run first, since tmpSel and bookCfg come
 * from it.
 */
using MemWord.PCWeb;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace MemWord
{
    public class Form_Setting : Form
    {
        private IContainer components;
        private RadioButton seqC1;
        private RadioButton seqA1;
        private RadioButton seqA2;
        private RadioButton seqB1;
        private RadioButton seqB2;
        private RadioButton seqC2;
        private CheckBox checkB;
        private CheckBox ckB3;
        private CheckBox ckB2;
        private CheckBox ckB1;
        private ComboBox A6_Delay;
        private Label label11;
        private CheckBox ckA5;
        private CheckBox ckA4;
        private CheckBox ckA3;
        private CheckBox ckA2;
        private CheckBox ckA1;
        private CheckBox checkA;
        private Label label7;
        private TextBox learnDays;
        private Label label8;
        private Label label6;
        private TextBox learnPerDay;
        private Label label5;
        private Label label4;
        private TextBox bookWordsNum;
        private Label label3;
        private CheckBox checkC;
        private CheckBox ckC1;
        private PictureBox picView;
        private PictureBox picSpell;
        private PictureBox picListen;
        private PictureBox picSave;
        private Label label1;
        private Label label2;
        private Label label9;
        private PictureBox picInit;
        private Label label10;
        private Panel grpSeq;
        private Panel grpA;
        private Panel grpB;
        private Panel grpC;
        private Panel panel1;
        private Panel panel2;
        private Panel panel4;
        private Panel panel3;
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires the events. A6_Delay is a drop-down list, so only its five
        /// entries can be chosen. bookWordsNum and learnDays are read-only and filled by code.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Form_Setting));
            seqC1 = new RadioButton();
            seqA1 = new RadioButton();
            seqA2 = new RadioButton();
            seqB1 = new RadioButton();
            seqB2 = new RadioButton();
            seqC2 = new RadioButton();
            checkB = new CheckBox();
            ckB3 = new CheckBox();
            ckB2 = new CheckBox();
            ckB1 = new CheckBox();
            A6_Delay = new ComboBox();
            label11 = new Label();
            ckA5 = new CheckBox();
            ckA4 = new CheckBox();
            ckA3 = new CheckBox();
            ckA2 = new CheckBox();
            ckA1 = new CheckBox();
            checkA = new CheckBox();
            label7 = new Label();
            learnDays = new TextBox();
            label8 = new Label();
            label6 = new Label();
            learnPerDay = new TextBox();
            label5 = new Label();
            label4 = new Label();
            bookWordsNum = new TextBox();
            label3 = new Label();
            checkC = new CheckBox();
            ckC1 = new CheckBox();
            picView = new PictureBox();
            picSpell = new PictureBox();
            picListen = new PictureBox();
            picSave = new PictureBox();
            label1 = new Label();
            label2 = new Label();
            label9 = new Label();
            picInit = new PictureBox();
            label10 = new Label();
            grpSeq = new Panel();
            grpA = new Panel();
            grpB = new Panel();
            grpC = new Panel();
            panel1 = new Panel();
            panel4 = new Panel();
            panel3 = new Panel();
            panel2 = new Panel();
            ((ISupportInitialize)picView).BeginInit();
            ((ISupportInitialize)picSpell).BeginInit();
            ((ISupportInitialize)picListen).BeginInit();
            ((ISupportInitialize)picSave).BeginInit();
            ((ISupportInitialize)picInit).BeginInit();
            grpSeq.SuspendLayout();
            grpA.SuspendLayout();
            grpB.SuspendLayout();
            grpC.SuspendLayout();
            panel1.SuspendLayout();
            panel4.SuspendLayout();
            panel3.SuspendLayout();
            panel2.SuspendLayout();
            SuspendLayout();
            // 
            // seqC1
            // 
            seqC1.AutoSize = true;
            seqC1.ForeColor = SystemColors.ControlText;
            seqC1.Location = new Point(38, 239);
            seqC1.Name = "seqC1";
            seqC1.Size = new Size(71, 16);
            seqC1.TabIndex = 17;
            seqC1.TabStop = true;
            seqC1.Text = "打乱顺序";
            seqC1.UseVisualStyleBackColor = true;
            // 
            // seqA1
            // 
            seqA1.AutoSize = true;
            seqA1.ForeColor = SystemColors.ControlText;
            seqA1.Location = new Point(38, 59);
            seqA1.Name = "seqA1";
            seqA1.Size = new Size(95, 16);
            seqA1.TabIndex = 13;
            seqA1.TabStop = true;
            seqA1.Text = "按照字母正序";
            seqA1.UseVisualStyleBackColor = true;
            // 
            // seqA2
            // 
            seqA2.AutoSize = true;
            seqA2.ForeColor = SystemColors.ControlText;
            seqA2.Location = new Point(38, 104);
            seqA2.Name = "seqA2";
            seqA2.Size = new Size(95, 16);
            seqA2.TabIndex = 14;
            seqA2.TabStop = true;
            seqA2.Text = "按照字母逆序";
            seqA2.UseVisualStyleBackColor = true;
            // 
            // seqB1
            // 
            seqB1.AutoSize = true;
            seqB1.ForeColor = SystemColors.ControlText;
            seqB1.Location = new Point(38, 149);
            seqB1.Name = "seqB1";
            seqB1.Size = new Size(119, 16);
            seqB1.TabIndex = 15;
            seqB1.TabStop = true;
            seqB1.Text = "按照频度由高到低";
            seqB1.UseVisualStyleBackColor = true;
            // 
            // seqB2
            // 
            seqB2.AutoSize = true;
            seqB2.ForeColor = SystemColors.ControlText;
            seqB2.Location = new Point(38, 194);
            seqB2.Name = "seqB2";
            seqB2.Size = new Size(119, 16);
            seqB2.TabIndex = 16;
            seqB2.TabStop = true;
            seqB2.Text = "按照频度由低到高";
            seqB2.UseVisualStyleBackColor = true;
            // 
            // seqC2
            // 
            seqC2.AutoSize = true;
            seqC2.ForeColor = SystemColors.ControlText;
            seqC2.Location = new Point(38, 284);
            seqC2.Name = "seqC2";
            seqC2.Size = new Size(71, 16);
            seqC2.TabIndex = 18;
            seqC2.TabStop = true;
            seqC2.Text = "默认顺序";
            seqC2.UseVisualStyleBackColor = true;
            // 
            // checkB
            // 
            checkB.AutoSize = true;
            checkB.BackColor = Color.Transparent;
            checkB.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            checkB.ForeColor = SystemColors.ControlText;
            checkB.Location = new Point(25, 162);
            checkB.Name = "checkB";
            checkB.Size = new Size(48, 16);
            checkB.TabIndex = 23;
            checkB.Text = "拼写";
            checkB.UseVisualStyleBackColor = false;
            checkB.CheckedChanged += new EventHandler(checkB_CheckStateChanged);
            // 
            // ckB3
            // 
            ckB3.AutoSize = true;
            ckB3.BackColor = Color.Transparent;
            ckB3.ForeColor = SystemColors.ControlText;
            ckB3.Location = new Point(7, 32);
            ckB3.Name = "ckB3";
            ckB3.Size = new Size(96, 16);
            ckB3.TabIndex = 7;
            ckB3.Text = "单词自动发音";
            ckB3.UseVisualStyleBackColor = false;
            // 
            // ckB2
            // 
            ckB2.AutoSize = true;
            ckB2.BackColor = Color.Transparent;
            ckB2.ForeColor = SystemColors.ControlText;
            ckB2.Location = new Point(128, 10);
            ckB2.Name = "ckB2";
            ckB2.Size = new Size(48, 16);
            ckB2.TabIndex = 6;
            ckB2.Text = "词义";
            ckB2.UseVisualStyleBackColor = false;
            // 
            // ckB1
            // 
            ckB1.AutoSize = true;
            ckB1.BackColor = Color.Transparent;
            ckB1.ForeColor = SystemColors.ControlText;
            ckB1.Location = new Point(7, 10);
            ckB1.Name = "ckB1";
            ckB1.Size = new Size(48, 16);
            ckB1.TabIndex = 5;
            ckB1.Text = "音标";
            ckB1.UseVisualStyleBackColor = false;
            // 
            // A6_Delay
            // 
            A6_Delay.DropDownStyle = ComboBoxStyle.DropDownList;
            A6_Delay.FormattingEnabled = true;
            A6_Delay.Items.AddRange(new object[] {
            "1秒",
            "2秒",
            "3秒",
            "4秒",
            "5秒"});
            A6_Delay.Location = new Point(128, 79);
            A6_Delay.Name = "A6_Delay";
            A6_Delay.Size = new Size(77, 20);
            A6_Delay.TabIndex = 0;
            // 
            // label11
            // 
            label11.AutoSize = true;
            label11.ForeColor = SystemColors.ControlText;
            label11.Location = new Point(7, 87);
            label11.Name = "label11";
            label11.Size = new Size(89, 12);
            label11.TabIndex = 5;
            label11.Text = "回忆时倒计时：";
            // 
            // ckA5
            // 
            ckA5.AutoSize = true;
            ckA5.ForeColor = SystemColors.ControlText;
            ckA5.Location = new Point(7, 59);
            ckA5.Name = "ckA5";
            ckA5.Size = new Size(96, 16);
            ckA5.TabIndex = 4;
            ckA5.Text = "单词自动发音";
            ckA5.UseVisualStyleBackColor = true;
            // 
            // ckA4
            // 
            ckA4.AutoSize = true;
            ckA4.ForeColor = SystemColors.ControlText;
            ckA4.Location = new Point(7, 37);
            ckA4.Name = "ckA4";
            ckA4.Size = new Size(48, 16);
            ckA4.TabIndex = 3;
            ckA4.Text = "例句";
            ckA4.UseVisualStyleBackColor = true;
            // 
            // ckA3
            // 
            ckA3.AutoSize = true;
            ckA3.ForeColor = SystemColors.ControlText;
            ckA3.Location = new Point(128, 37);
            ckA3.Name = "ckA3";
            ckA3.Size = new Size(60, 16);
            ckA3.TabIndex = 2;
            ckA3.Text = "助记法";
            ckA3.UseVisualStyleBackColor = true;
            // 
            // ckA2
            // 
            ckA2.AutoSize = true;
            ckA2.ForeColor = SystemColors.ControlText;
            ckA2.Location = new Point(128, 15);
            ckA2.Name = "ckA2";
            ckA2.Size = new Size(48, 16);
            ckA2.TabIndex = 1;
            ckA2.Text = "词义";
            ckA2.UseVisualStyleBackColor = true;
            // 
            // ckA1
            // 
            ckA1.AutoSize = true;
            ckA1.ForeColor = SystemColors.ControlText;
            ckA1.Location = new Point(7, 15);
            ckA1.Name = "ckA1";
            ckA1.Size = new Size(48, 16);
            ckA1.TabIndex = 0;
            ckA1.Text = "音标";
            ckA1.UseVisualStyleBackColor = true;
            // 
            // checkA
            // 
            checkA.AutoSize = true;
            checkA.BackColor = Color.Transparent;
            checkA.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            checkA.ForeColor = SystemColors.ControlText;
            checkA.Location = new Point(25, 17);
            checkA.Name = "checkA";
            checkA.Size = new Size(48, 16);
            checkA.TabIndex = 20;
            checkA.Text = "浏览";
            checkA.UseVisualStyleBackColor = false;
            checkA.CheckedChanged += new EventHandler(checkA_CheckStateChanged);
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.BackColor = Color.Transparent;
            label7.Font = new Font("微软雅黑", 10.5F, FontStyle.Bold, GraphicsUnit.Point, 134);
            label7.ForeColor = SystemColors.ControlText;
            label7.Location = new Point(546, 14);
            label7.Name = "label7";
            label7.Size = new Size(65, 19);
            label7.TabIndex = 11;
            label7.Text = "天完成。";
            // 
            // learnDays
            // 
            learnDays.BackColor = Color.WhiteSmoke;
            learnDays.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            learnDays.ForeColor = Color.Black;
            learnDays.Location = new Point(494, 11);
            learnDays.Name = "learnDays";
            learnDays.ReadOnly = true;
            learnDays.Size = new Size(47, 21);
            learnDays.TabIndex = 10;
            learnDays.TextAlign = HorizontalAlignment.Center;
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.BackColor = Color.Transparent;
            label8.Font = new Font("微软雅黑", 10.5F, FontStyle.Bold, GraphicsUnit.Point, 134);
            label8.ForeColor = SystemColors.ControlText;
            label8.Location = new Point(452, 14);
            label8.Name = "label8";
            label8.Size = new Size(37, 19);
            label8.TabIndex = 9;
            label8.Text = "预计";
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.BackColor = Color.Transparent;
            label6.Font = new Font("微软雅黑", 10.5F, FontStyle.Bold, GraphicsUnit.Point, 134);
            label6.ForeColor = SystemColors.ControlText;
            label6.Location = new Point(409, 14);
            label6.Name = "label6";
            label6.Size = new Size(37, 19);
            label6.TabIndex = 8;
            label6.Text = "个，";
            // 
            // learnPerDay
            // 
            learnPerDay.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            learnPerDay.ForeColor = Color.Black;
            learnPerDay.Location = new Point(355, 11);
            learnPerDay.Name = "learnPerDay";
            learnPerDay.Size = new Size(49, 21);
            learnPerDay.TabIndex = 7;
            learnPerDay.TextAlign = HorizontalAlignment.Center;
            learnPerDay.KeyUp += new KeyEventHandler(learnPerDay_KeyUp);
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.BackColor = Color.Transparent;
            label5.Font = new Font("微软雅黑", 10.5F, FontStyle.Bold, GraphicsUnit.Point, 134);
            label5.ForeColor = SystemColors.ControlText;
            label5.Location = new Point(285, 14);
            label5.Name = "label5";
            label5.Size = new Size(65, 19);
            label5.TabIndex = 6;
            label5.Text = "每天学习";
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.BackColor = Color.Transparent;
            label4.Font = new Font("微软雅黑", 10.5F, FontStyle.Bold, GraphicsUnit.Point, 134);
            label4.ForeColor = SystemColors.ControlText;
            label4.Location = new Point(243, 14);
            label4.Name = "label4";
            label4.Size = new Size(37, 19);
            label4.TabIndex = 5;
            label4.Text = "个。";
            // 
            // bookWordsNum
            // 
            bookWordsNum.BackColor = Color.WhiteSmoke;
            bookWordsNum.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            bookWordsNum.ForeColor = Color.Black;
            bookWordsNum.Location = new Point(182, 11);
            bookWordsNum.Name = "bookWordsNum";
            bookWordsNum.ReadOnly = true;
            bookWordsNum.Size = new Size(57, 21);
            bookWordsNum.TabIndex = 4;
            bookWordsNum.TextAlign = HorizontalAlignment.Center;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.BackColor = Color.Transparent;
            label3.Font = new Font("微软雅黑", 10.5F, FontStyle.Bold, GraphicsUnit.Point, 134);
            label3.ForeColor = SystemColors.ControlText;
            label3.Location = new Point(37, 14);
            label3.Name = "label3";
            label3.Size = new Size(135, 19);
            label3.TabIndex = 3;
            label3.Text = "本教材的总词汇量：";
            // 
            // checkC
            // 
            checkC.AutoSize = true;
            checkC.BackColor = Color.Transparent;
            checkC.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            checkC.ForeColor = SystemColors.ControlText;
            checkC.Location = new Point(25, 259);
            checkC.Name = "checkC";
            checkC.Size = new Size(48, 16);
            checkC.TabIndex = 30;
            checkC.Text = "听写";
            checkC.UseVisualStyleBackColor = false;
            checkC.CheckedChanged += new EventHandler(checkC_CheckStateChanged);
            // 
            // ckC1
            // 
            ckC1.AutoSize = true;
            ckC1.ForeColor = SystemColors.ControlText;
            ckC1.Location = new Point(9, 6);
            ckC1.Name = "ckC1";
            ckC1.Size = new Size(48, 16);
            ckC1.TabIndex = 6;
            ckC1.Text = "音标";
            ckC1.UseVisualStyleBackColor = true;
            // 
            // picView
            // 
            picView.BackColor = Color.Transparent;
            picView.Location = new Point(25, 39);
            picView.Name = "picView";
            picView.Size = new Size(51, 52);
            picView.SizeMode = PictureBoxSizeMode.AutoSize;
            picView.TabIndex = 32;
            picView.TabStop = false;
            // 
            // picSpell
            // 
            picSpell.BackColor = Color.Transparent;
            picSpell.Location = new Point(25, 186);
            picSpell.Name = "picSpell";
            picSpell.Size = new Size(46, 46);
            picSpell.SizeMode = PictureBoxSizeMode.AutoSize;
            picSpell.TabIndex = 33;
            picSpell.TabStop = false;
            // 
            // picListen
            // 
            picListen.BackColor = Color.Transparent;
            picListen.Location = new Point(25, 282);
            picListen.Name = "picListen";
            picListen.Size = new Size(43, 48);
            picListen.SizeMode = PictureBoxSizeMode.AutoSize;
            picListen.TabIndex = 34;
            picListen.TabStop = false;
            // 
            // picSave
            // 
            picSave.BackColor = Color.Transparent;
            picSave.Cursor = Cursors.Hand;
            picSave.Location = new Point(550, 9);
            picSave.Name = "picSave";
            picSave.Size = new Size(100, 27);
            picSave.SizeMode = PictureBoxSizeMode.AutoSize;
            picSave.TabIndex = 38;
            picSave.TabStop = false;
            picSave.MouseLeave += new EventHandler(picBtn_MouseLeave);
            picSave.Click += new EventHandler(btnSaveSetting_Click);
            picSave.MouseEnter += new EventHandler(picBtn_MouseEnter);
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.BackColor = Color.Transparent;
            label1.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            label1.ForeColor = SystemColors.ControlText;
            label1.Location = new Point(142, 260);
            label1.Name = "label1";
            label1.Size = new Size(137, 12);
            label1.TabIndex = 39;
            label1.Text = "选择听写中要显示的内容";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.BackColor = Color.Transparent;
            label2.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            label2.ForeColor = SystemColors.ControlText;
            label2.Location = new Point(142, 162);
            label2.Name = "label2";
            label2.Size = new Size(137, 12);
            label2.TabIndex = 40;
            label2.Text = "选择拼写中要显示的内容";
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.BackColor = Color.Transparent;
            label9.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            label9.ForeColor = SystemColors.ControlText;
            label9.Location = new Point(142, 18);
            label9.Name = "label9";
            label9.Size = new Size(137, 12);
            label9.TabIndex = 41;
            label9.Text = "选择浏览中要显示的内容";
            // 
            // picInit
            // 
            picInit.BackColor = Color.Transparent;
            picInit.Cursor = Cursors.Hand;
            picInit.Location = new Point(408, 9);
            picInit.Name = "picInit";
            picInit.Size = new Size(100, 27);
            picInit.SizeMode = PictureBoxSizeMode.AutoSize;
            picInit.TabIndex = 42;
            picInit.TabStop = false;
            picInit.MouseLeave += new EventHandler(picBtn_MouseLeave);
            picInit.Click += new EventHandler(InitSetting_Click);
            picInit.MouseEnter += new EventHandler(picBtn_MouseEnter);
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            label10.ForeColor = SystemColors.ControlText;
            label10.Location = new Point(35, 20);
            label10.Name = "label10";
            label10.Size = new Size(185, 12);
            label10.TabIndex = 43;
            label10.Text = "选择背词顺序(仅在第一次学习时)";
            // 
            // grpSeq
            // 
            grpSeq.BackColor = Color.Transparent;
            grpSeq.Controls.Add(label10);
            grpSeq.Controls.Add(seqC1);
            grpSeq.Controls.Add(seqA2);
            grpSeq.Controls.Add(seqA1);
            grpSeq.Controls.Add(seqB2);
            grpSeq.Controls.Add(seqC2);
            grpSeq.Controls.Add(seqB1);
            grpSeq.Location = new Point(381, 18);
            grpSeq.Name = "grpSeq";
            grpSeq.Size = new Size(241, 313);
            grpSeq.TabIndex = 44;
            // 
            // grpA
            // 
            grpA.BackColor = Color.Transparent;
            grpA.Controls.Add(ckA4);
            grpA.Controls.Add(ckA1);
            grpA.Controls.Add(ckA2);
            grpA.Controls.Add(ckA3);
            grpA.Controls.Add(A6_Delay);
            grpA.Controls.Add(ckA5);
            grpA.Controls.Add(label11);
            grpA.Location = new Point(145, 39);
            grpA.Name = "grpA";
            grpA.Size = new Size(210, 109);
            grpA.TabIndex = 45;
            // 
            // grpB
            // 
            grpB.BackColor = Color.Transparent;
            grpB.Controls.Add(ckB1);
            grpB.Controls.Add(ckB2);
            grpB.Controls.Add(ckB3);
            grpB.Location = new Point(145, 186);
            grpB.Name = "grpB";
            grpB.Size = new Size(210, 52);
            grpB.TabIndex = 46;
            // 
            // grpC
            // 
            grpC.BackColor = Color.Transparent;
            grpC.Controls.Add(ckC1);
            grpC.Location = new Point(145, 285);
            grpC.Name = "grpC";
            grpC.Size = new Size(210, 28);
            grpC.TabIndex = 47;
            // 
            // panel1
            // 
            panel1.Controls.Add(panel4);
            panel1.Controls.Add(panel3);
            panel1.Controls.Add(panel2);
            panel1.Location = new Point(69, 9);
            panel1.Name = "panel1";
            panel1.Size = new Size(656, 415);
            panel1.TabIndex = 48;
            // 
            // panel4
            // 
            panel4.Controls.Add(label9);
            panel4.Controls.Add(grpC);
            panel4.Controls.Add(checkA);
            panel4.Controls.Add(grpB);
            panel4.Controls.Add(picView);
            panel4.Controls.Add(label2);
            panel4.Controls.Add(label1);
            panel4.Controls.Add(grpSeq);
            panel4.Controls.Add(grpA);
            panel4.Controls.Add(picListen);
            panel4.Controls.Add(checkB);
            panel4.Controls.Add(picSpell);
            panel4.Controls.Add(checkC);
            panel4.Dock = DockStyle.Fill;
            panel4.Name = "panel4";
            panel4.TabIndex = 2;
            // 
            // panel3
            // 
            panel3.BackColor = Color.White;
            panel3.Controls.Add(picInit);
            panel3.Controls.Add(picSave);
            panel3.Dock = DockStyle.Bottom;
            panel3.Location = new Point(0, 334);
            panel3.Name = "panel3";
            panel3.Size = new Size(656, 36);
            panel3.TabIndex = 1;
            // 
            // panel2
            // 
            panel2.BackgroundImageLayout = ImageLayout.Stretch;
            panel2.Controls.Add(label4);
            panel2.Controls.Add(label6);
            panel2.Controls.Add(learnPerDay);
            panel2.Controls.Add(label8);
            panel2.Controls.Add(label5);
            panel2.Controls.Add(learnDays);
            panel2.Controls.Add(label7);
            panel2.Controls.Add(bookWordsNum);
            panel2.Controls.Add(label3);
            panel2.Dock = DockStyle.Top;
            panel2.Name = "panel2";
            panel2.Size = new Size(656, 46);
            panel2.TabIndex = 0;
            // 
            // Form_Setting
            // 
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            BackgroundImageLayout = ImageLayout.Stretch;
            ClientSize = new Size(758, 524);
            Controls.Add(panel1);
            DoubleBuffered = true;
            ForeColor = SystemColors.ControlText;
            FormBorderStyle = FormBorderStyle.None;
            Icon = (Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "Form_Setting";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "选择书籍";
            Load += new EventHandler(Form_Setting_Load);
            Paint += new PaintEventHandler(Form_Setting_Paint);
            SizeChanged += new EventHandler(Form_Setting_SizeChanged);
            ((ISupportInitialize)picView).EndInit();
            ((ISupportInitialize)picSpell).EndInit();
            ((ISupportInitialize)picListen).EndInit();
            ((ISupportInitialize)picSave).EndInit();
            ((ISupportInitialize)picInit).EndInit();
            grpSeq.ResumeLayout(false);
            grpSeq.PerformLayout();
            grpA.ResumeLayout(false);
            grpA.PerformLayout();
            grpB.ResumeLayout(false);
            grpB.PerformLayout();
            grpC.ResumeLayout(false);
            grpC.PerformLayout();
            panel1.ResumeLayout(false);
            panel4.ResumeLayout(false);
            panel4.PerformLayout();
            panel3.ResumeLayout(false);
            panel3.PerformLayout();
            panel2.ResumeLayout(false);
            panel2.PerformLayout();
            ResumeLayout(false);
        }

        /// <summary>
        /// Last settings read from the server. Save uses its type and wordorder, and the quota
        /// handler falls back to its pernum.
        /// </summary>
        private BookSetup bookCfg = new BookSetup();
        private BookInfo tmpSel = new BookInfo();
        /// <summary>
        /// The list order sets the stored word order: index 0 to 5 stands for wordorder 1 to 6,
        /// both when loading and when saving.
        /// </summary>
        private List<RadioButton> m_seq = new List<RadioButton>();
        public Form_Setting()
        {
            InitializeComponent();
            this.m_seq.Add(this.seqA1);
            this.m_seq.Add(this.seqA2);
            this.m_seq.Add(this.seqB1);
            this.m_seq.Add(this.seqB2);
            this.m_seq.Add(this.seqC1);
            this.m_seq.Add(this.seqC2);
        }

        /// <summary>
        /// Groups and mode pictures stay hidden until Get loads a book. grpSeq is shown later only
        /// when ShowBkCfg finds type "0".
        /// </summary>
        private void Form_Setting_Load(object sender, EventArgs e)
        {
            this.grpA.Hide();
            this.grpB.Hide();
            this.grpC.Hide();
            this.grpSeq.Hide();
            this.picView.Hide();
            this.picSpell.Hide();
            this.picListen.Hide();
            this.panel2.BackgroundImage = Skin.BkSet(Skin.IMG.set_bg_1);
            this.panel4.BackgroundImage = Skin.BkSet(Skin.IMG.set_bg_2);
            this.picInit.Image = Skin.BkSet(Skin.IMG.setInit);
            this.picSave.Image = Skin.BkSet(Skin.IMG.setSave);
        }

        public void Get()
        {
            // A reference to the current selection is taken here. Later reset and save calls use
            // its bookid.
            this.tmpSel = NetMana.bookSel;
            this.ShowBkCfg();
            this.grpA.Show();
            this.grpB.Show();
            this.grpC.Show();
            this.picView.Show();
            this.picSpell.Show();
            this.picListen.Show();
        }

        public void End()
        {
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            GData.learnFrm.MainPage();
        }

        private void ShowBkCfg()
        {
            PcServerBinding vPCServer;
            ResSingleBookSetup res;
            try
            {
                vPCServer = new PcServerBinding();
                // A false Result becomes an exception, so one catch shows the message. On failure
                // the method returns before touching any control, so earlier values stay on
                // screen.
                res = vPCServer.GetBookSetup(NetMana.userId, this.tmpSel.bookid, NetMana.sessionId);
                if (!res.Result)
                {
                    throw new Exception("发生错误，错误信息：" + res.Message);
                }
                this.bookCfg = res.SingleData;
            }
            catch (Exception ex)
            {
                Tools.DlgShow(ex.Message);
                return;
            }
            //设置界面
            //教材的总词汇量
            this.bookWordsNum.Text = this.bookCfg.count;
            //每天学习量
            this.learnPerDay.Text = this.bookCfg.pernum;
            //预计完成
            int tmpi = int.Parse(this.bookCfg.count) / int.Parse(this.bookCfg.pernum);
            // The day count rounds up. For example, count 1000 and pernum 30 give 33 with
            // remainder 10, so 34 days.
            int tmpj = int.Parse(this.bookCfg.count) % int.Parse(this.bookCfg.pernum);
            tmpi = tmpj > 0 ? tmpi + 1 : tmpi;
            this.learnDays.Text = tmpi.ToString();
            //背词顺序
            int tmps = int.Parse(this.bookCfg.wordorder);
            // Only values 1 to 6 select a radio button. Any other value leaves the current choice
            // as it is.
            if (tmps <= 6 && tmps >= 1)
            {
                this.m_seq[tmps - 1].Checked = true;
            }
            this.grpSeq.Visible = this.bookCfg.type == "0";
            //浏览方式
            this.checkA.Checked = true;
            // Every mode is checked first. Each assignment below then raises its handler only when
            // it turns a mode off, and CheckGrpABC objects only if that mode is the last one still
            // on. Each handler also sets its group's Enabled state and its picture.
            this.checkB.Checked = true;
            this.checkC.Checked = true;
            //浏览
            this.checkA.Checked = (int.Parse(this.bookCfg.isscan) == 1);
            this.checkB.Checked = (int.Parse(this.bookCfg.isspell) == 1);
            this.checkC.Checked = (int.Parse(this.bookCfg.islisten) == 1);
            string[] scanHave;
            string[] spellHave;
            if (this.checkA.Checked && this.bookCfg.scanhave != null)
            {
                // scanhave holds five '|'-separated flags, such as "1|0|1|1|0", in the order ckA1
                // to ckA5.
                scanHave= this.bookCfg.scanhave.Split('|');
                this.ckA1.Checked = int.Parse(scanHave[0]) == 1;
                this.ckA2.Checked = int.Parse(scanHave[1]) == 1;
                this.ckA3.Checked = int.Parse(scanHave[2]) == 1;
                this.ckA4.Checked = int.Parse(scanHave[3]) == 1;
                this.ckA5.Checked = int.Parse(scanHave[4]) == 1;
                int ti = int.Parse(this.bookCfg.sqtimer);
                if (ti <= 5 && ti >= 1)
                {
                    // sqtimer 1 to 5 maps to list index 0 to 4, which is "1秒" to "5秒".
                    this.A6_Delay.SelectedIndex = ti - 1;
                }
            }
            else
            {
                // The group is disabled when scan is off or when the server sent no scanhave.
                this.grpA.Enabled = false;
            }
            //拼写
            if (this.checkB.Checked && this.bookCfg.spellhave != null)
            {
                // spellhave holds three flags in the order ckB1 to ckB3.
                spellHave= this.bookCfg.spellhave.Split('|');
                this.ckB1.Checked = int.Parse(spellHave[0]) == 1;
                this.ckB2.Checked = int.Parse(spellHave[1]) == 1;
                this.ckB3.Checked = int.Parse(spellHave[2]) == 1;
            }
            else
            {
                this.grpB.Enabled = false;
            }
            //听写
            if (this.checkC.Checked && this.bookCfg.listenhave != null)
            {

                // listenhave is a single flag with no separator.
                this.ckC1.Checked = int.Parse(this.bookCfg.listenhave) == 1;
            }
            else
            {
                this.grpC.Enabled = false;
            }
        }

        //恢复至未学习状态
        private void InitSetting_Click(object sender, EventArgs e)
        {
            // Only Yes goes ahead. No and Cancel both leave everything unchanged.
            DialogResult res = MessageBox.Show("恢复至未学习状态，将清除此课程的学习记录，是否继续？", "提示", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            if (res == DialogResult.Yes)
            {
                try
                {
                    PcServerBinding vPCServer = new PcServerBinding();
                    ResSingleString ret = vPCServer.ClearStudy(NetMana.userId, this.tmpSel.bookid, NetMana.sessionId);
                    if (!ret.Result)
                    {
                        throw new Exception("发生错误，错误信息：" + ret.Message);
                    }
                }
                catch (Exception ex)
                {
                    Tools.DlgShow(ex.Message);
                    return;
                }
                // Reloading shows the values the server holds after the reset.
                this.ShowBkCfg();
            }
    
        }

        //保存设置
        private void btnSaveSetting_Click(object sender, EventArgs e)
        {
            // A new object is built, so the server receives only the fields set below. Fields of a
            // mode that is switched off are left unset.
            BookSetup tmpObj = new BookSetup();
            tmpObj.bookid = tmpSel.bookid;
            tmpObj.pernum = this.learnPerDay.Text;//每天学习量
            int tmi = 0;
            // The quota box may be left empty by Delete or Backspace; ShowBkCfg can't read that back.
            int perNum;
            if (!int.TryParse(tmpObj.pernum, out perNum) || perNum <= 0)
            {
                Tools.DlgShow("请输入数字");
                return;
            }
            // The radio choice is read only for type "0" books, the same case in which grpSeq is
            // shown. Other books send back the stored order.
            if (this.bookCfg.type == "0")
            {
                for (; tmi < 6; tmi++)
                {
                    if (this.m_seq[tmi].Checked)
                        break;
                }
                // This converts the index to the 1-based code. For example, if seqB1 is checked
                // the loop stops at 2, and "3" is sent.
                tmi++;
                tmpObj.wordorder = tmi.ToString();//背词顺序(仅在教材生词阶段)
            }
            else
            {
                tmpObj.wordorder = this.bookCfg.wordorder;
            }

            //浏览
            if (this.checkA.Checked)
            {
                tmpObj.isscan = "1";
                // A string plus a char gives, for example, "1|". The five parts join into the same
                // layout ShowBkCfg splits.
                tmpObj.scanhave = (this.ckA1.Checked ? "1" : "0") + '|';
                tmpObj.scanhave += (this.ckA2.Checked ? "1" : "0") + '|';
                tmpObj.scanhave += (this.ckA3.Checked ? "1" : "0") + '|';
                tmpObj.scanhave += (this.ckA4.Checked ? "1" : "0") + '|';
                tmpObj.scanhave += (this.ckA5.Checked ? "1" : "0");
                // The reverse of the load mapping: index 2 ("3秒") is saved as "3".
                tmi = this.A6_Delay.SelectedIndex + 1;
                tmpObj.sqtimer = tmi.ToString();//倒计时
            }
            else
            {
                tmpObj.isscan = "0";
            }
            //拼写
            if (this.checkB.Checked)
            {
                tmpObj.isspell = "1";
                tmpObj.spellhave = (this.ckB1.Checked ? "1" : "0") + '|';
                tmpObj.spellhave += (this.ckB2.Checked ? "1" : "0") + '|';
                tmpObj.spellhave += (this.ckB3.Checked ? "1" : "0");
            }
            else
            {
                tmpObj.isspell = "0";
            }
            //听写
            if (this.checkC.Checked)
            {
                tmpObj.islisten = "1";
                tmpObj.listenhave = (this.ckC1.Checked ? "1" : "0");
            }
            else
            {
                tmpObj.islisten = "0";
            }
            try
            {
                //到服务器
                PcServerBinding vPCServer = new PcServerBinding();
                ResSingleString ret = vPCServer.SetBookSetup(NetMana.userId, tmpObj, NetMana.sessionId);
                if (!ret.Result)
                {
                    throw new Exception("发生错误，错误信息：" + ret.Message);
                }
            }
            catch (Exception ex)
            {
                Tools.DlgShow( ex.Message);
                return;
            }
            // The app moves to reciting only after the server accepts the settings. On any failure
            // the form stays open.
            GData.learnFrm.GoRecite();
        }

        /// <summary>
        /// 计算"每天学习XXX个单词"
        /// </summary>
        private void learnPerDay_KeyUp(object sender, KeyEventArgs e)
        {
            int i;
            // The total comes from the read-only box that ShowBkCfg filled.
            int wordCount = int.Parse(this.bookWordsNum.Text);//总数
            // A quota of 0 or less is no number of words either; it would divide by zero below.
            if (!int.TryParse(this.learnPerDay.Text, out i) || i <= 0)//每天学习
            {
                // KeyValue 46 and 8 are Delete and Backspace. Any other key that leaves a
                // non-number or a value of zero or less shows a warning and falls back to the
                // server's quota.
                if (e.KeyValue != 46 && e.KeyValue != 8)
                {
                    Tools.DlgShow("请输入数字");
                    i = int.Parse(this.bookCfg.pernum);
                }
                else
                {
                    // Delete or Backspace may leave the box empty while the quota is retyped.
                    return;
                }
            }
            else if (i > wordCount)
            {
                // The quota is capped at the book's size. For example, typing 600 for a 500-word
                // book gives 500 per day and 1 day.
                Tools.DlgShow("超过书籍总词汇量");
                i = wordCount;
            }
            int j = wordCount / i;
            int k = wordCount % i;
            j = k > 0 ? j + 1 : j;
            this.learnDays.Text = j.ToString();
            // The text is always rewritten with the value actually used in the calculation.
            this.learnPerDay.Text = i.ToString();
        }

        /// <summary>
        /// Reports a problem and returns false when all three mode boxes are cleared. The three
        /// handlers use it to undo that change.
        /// </summary>
        private bool CheckGrpABC()
        {
            if (!this.checkA.Checked && !this.checkB.Checked && !this.checkC.Checked)
            {
                Tools.DlgShow("必须设置一种学习方式");
                return false;
            }
            return true;
        }

        /// <summary>
        /// The same pattern is used for B and C. Setting Checked back to true raises this handler
        /// again, and that nested call passes the check and sets the "on" picture. The outer call
        /// then returns.
        /// </summary>
        private void checkA_CheckStateChanged(object sender, EventArgs e)
        {
            this.grpA.Enabled = this.checkA.Checked;
            if (!this.CheckGrpABC())
            {
                this.grpA.Enabled = true;
                this.checkA.Checked = true;
                return;
            }
            this.picView.Image = this.grpA.Enabled ? Skin.BkSet(Skin.IMG.setView_1) : Skin.BkSet(Skin.IMG.setView);
        }

        private void checkB_CheckStateChanged(object sender, EventArgs e)
        {
            this.grpB.Enabled = this.checkB.Checked;
            if (!this.CheckGrpABC())
            {
                this.grpB.Enabled = true;
                this.checkB.Checked = true;
                return;
            }
            this.picSpell.Image = this.grpB.Enabled ? Skin.BkSet(Skin.IMG.setSpell_1) : Skin.BkSet(Skin.IMG.setSpell);
        }

        private void checkC_CheckStateChanged(object sender, EventArgs e)
        {
            this.grpC.Enabled = this.checkC.Checked;
            if (!this.CheckGrpABC())
            {
                this.grpC.Enabled = true;
                this.checkC.Checked = true;
                return;
            }
            this.picListen.Image = this.grpC.Enabled ? Skin.BkSet(Skin.IMG.setListen_1) : Skin.BkSet(Skin.IMG.setListen);
        }


        /// <summary>
        /// One handler serves both picture buttons. The sender decides which image switches to its
        /// hover version, and MouseLeave restores the normal image the same way.
        /// </summary>
        private void picBtn_MouseEnter(object sender, EventArgs e)
        {
            if (sender.Equals(this.picSave))
            {
                this.picSave.Image = Skin.BkSet(Skin.IMG.setSave_1);
                return;
            }
            if (sender.Equals(this.picInit))
            {
                this.picInit.Image = Skin.BkSet(Skin.IMG.setInit_1);
                return;
            }
        }

        private void picBtn_MouseLeave(object sender, EventArgs e)
        {
            if (sender.Equals(this.picSave))
            {
                this.picSave.Image = Skin.BkSet(Skin.IMG.setSave);
                return;
            }
            if (sender.Equals(this.picInit))
            {
                this.picInit.Image = Skin.BkSet(Skin.IMG.setInit);
                return;
            }
        }

        private void Form_Setting_Paint(object sender, PaintEventArgs e)
        {

        }

        private void Form_Setting_SizeChanged(object sender, EventArgs e)
        {
            // 328 is half of panel1's width of 656, so this centres the panel horizontally. For
            // example, a width of 758 puts it at X = 51. Y is unchanged.
            int temp = Convert.ToInt32(this.Width / 2 - 328);
            Point tmpP = this.panel1.Location;
            tmpP.X = temp;
            this.panel1.Location = tmpP;
        }
    }
}
