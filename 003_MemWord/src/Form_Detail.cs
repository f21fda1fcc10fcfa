/*
 * Shows the words of the book in NetMana.bookSel as a paged, checkable list fetched from the
 * PcServerBinding web service, and turns the checked words into cards, an MP3, a text export or
 * notes. Get resets the form, checks the all-words radio button and fetches page 1. FirstGetWords,
 * btnTurnPage_Click and btnQuery_Click each fetch one page of Per_Num rows into m_wordsListData,
 * and ShowWords then rebuilds listWords from it. Checked words are collected across pages in
 * m_selWords, up to All_Sel, and listWords_ItemChecked keeps that list up to date; the select-all,
 * invert and grade actions set item Checked through DoCheck. btnMake_Click sends the ids of those
 * words to GetWordDataList and passes the returned word data to FrmCard, FrmMp3 or a text file.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace MemWord
{
	public class Form_Detail : System.Windows.Forms.Form
	{
		/// <summary>
		/// Rows of the page now shown, as returned by GetWordInfoList; ShowWords reads them, and
		/// the page total is taken from the first row.
		/// </summary>
		private MemWord.PCWeb.WordInfo[] m_wordsListData;

		/// <summary>
		/// Current page, 1-based; FirstGetWords and btnQuery_Click reset it to 1 and the page-turn
		/// buttons move it.
		/// </summary>
		private int m_NoPage;

		/// <summary>
		/// Total pages reported by the server; 0 means the last query found nothing, and ShowWords
		/// then shows only a message.
		/// </summary>
		private int m_nTotalPage;

		/// <summary>
		/// Which set is queried, sent to the server as text: -1 until Words_CheckedChanged first
		/// runs, 0 for all words, 1 for studied words. The date range goes with the request only
		/// when this is 1, except in btnQuery_Click, which always sends it.
		/// </summary>
		private int m_bIsLearn;

		/// <summary>
		/// Most words that may be checked at once, counted over all pages in m_selWords.
		/// </summary>
		private const int All_Sel = 100;

		/// <summary>
		/// Rows asked for per page; Form_Detail_Resize recomputes it from the list height, and the
		/// new size applies from the next request.
		/// </summary>
		private int Per_Num = 40;

		/// <summary>
		/// Checked list items from every page visited, matched by item Name (the word id). Items
		/// from pages no longer shown stay here, so the counter and btnMake_Click include them.
		/// </summary>
		private List<System.Windows.Forms.ListViewItem> m_selWords;

		private List<MemWord.PCWeb.WordInfo> m_allLearn;

		/// <summary>
		/// What the next select-all click or grade choice does to the current page; ShowWords
		/// resets it to SelAll.
		/// </summary>
		private Form_Detail.SelOrCancel selState;

		/// <summary>
		/// Set by Radio_CheckedChanged from whichever radio button raised it; Words_CheckedChanged
		/// turns it into m_bIsLearn.
		/// </summary>
		private Form_Detail.TabState m_TabState;

		/// <summary>
		/// Set just before listWords_ItemChecked reverts an over-limit check, so the ItemChecked
		/// raised by that revert is skipped and clears the flag.
		/// </summary>
		private bool bCancelSel;

		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.Panel panel1;

		private System.Windows.Forms.Panel panel2;

		private System.Windows.Forms.ListView listWords;

		private System.Windows.Forms.ColumnHeader columnHeader1;

		private System.Windows.Forms.ColumnHeader columnHeader2;

		private System.Windows.Forms.ColumnHeader columnHeader3;

		private System.Windows.Forms.ColumnHeader columnHeader4;

		private System.Windows.Forms.Label label1;

		private System.Windows.Forms.DateTimePicker dateE;

		private System.Windows.Forms.DateTimePicker dateS;

		private System.Windows.Forms.GroupBox filterTime;

		private System.Windows.Forms.Label label2;

		private System.Windows.Forms.PictureBox picMp3;

		private System.Windows.Forms.PictureBox picCard;

		private System.Windows.Forms.PictureBox picNote;

		private System.Windows.Forms.PictureBox picQuery;

		private System.Windows.Forms.ImageList imageList1;

		private System.Windows.Forms.Panel panel3;

		private System.Windows.Forms.Panel panel4;

		private System.Windows.Forms.Label showPage;

		private System.Windows.Forms.Label showCount;

		private LT.WinForm.ImageButton.ImageButton picInSel;

		private LT.WinForm.ImageButton.ImageButton picSelAll;

		private LT.WinForm.ImageButton.ImageButton picEnd;

		private LT.WinForm.ImageButton.ImageButton picPre;

		private LT.WinForm.ImageButton.ImageButton picNext;

		private LT.WinForm.ImageButton.ImageButton picTop;

		private LT.WinForm.ImageButton.ImageButton picTxt;

		private System.Windows.Forms.ComboBox comboBoxGrade;

		private System.Windows.Forms.Label label3;

		private System.Windows.Forms.Panel panel5;

		private System.Windows.Forms.RadioButton RedioStudiedWord;

		private System.Windows.Forms.RadioButton allword;

		public Form_Detail()
		{
			this.m_NoPage = 1;
			// -1 is a value neither tab uses; a radio click later sets 0 or 1.
			this.m_bIsLearn = -1;
			this.Per_Num = 40;
			this.m_selWords = new List<System.Windows.Forms.ListViewItem>();
			this.m_allLearn = new List<MemWord.PCWeb.WordInfo>();
			this.InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the control tree: panel1 on the right holds the two radio buttons, the date
		/// filter and the action buttons, and panel2 holds the paging toolbar (panel3) above the
		/// checkable, owner-drawn word list. The four page-turn buttons get their Click handler in
		/// Form_Detail_Load, not here.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_Detail));
			this.panel2 = new System.Windows.Forms.Panel();
			this.panel4 = new System.Windows.Forms.Panel();
			this.listWords = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.panel3 = new System.Windows.Forms.Panel();
			this.label3 = new System.Windows.Forms.Label();
			this.comboBoxGrade = new System.Windows.Forms.ComboBox();
			this.picEnd = new LT.WinForm.ImageButton.ImageButton();
			this.picPre = new LT.WinForm.ImageButton.ImageButton();
			this.picNext = new LT.WinForm.ImageButton.ImageButton();
			this.picTop = new LT.WinForm.ImageButton.ImageButton();
			this.showCount = new System.Windows.Forms.Label();
			this.picInSel = new LT.WinForm.ImageButton.ImageButton();
			this.picSelAll = new LT.WinForm.ImageButton.ImageButton();
			this.showPage = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.panel5 = new System.Windows.Forms.Panel();
			this.RedioStudiedWord = new System.Windows.Forms.RadioButton();
			this.allword = new System.Windows.Forms.RadioButton();
			this.picTxt = new LT.WinForm.ImageButton.ImageButton();
			this.picNote = new System.Windows.Forms.PictureBox();
			this.picMp3 = new System.Windows.Forms.PictureBox();
			this.picCard = new System.Windows.Forms.PictureBox();
			this.filterTime = new System.Windows.Forms.GroupBox();
			this.picQuery = new System.Windows.Forms.PictureBox();
			this.label2 = new System.Windows.Forms.Label();
			this.dateS = new System.Windows.Forms.DateTimePicker();
			this.label1 = new System.Windows.Forms.Label();
			this.dateE = new System.Windows.Forms.DateTimePicker();
			this.panel2.SuspendLayout();
			this.panel4.SuspendLayout();
			this.panel3.SuspendLayout();
			this.panel1.SuspendLayout();
			this.panel5.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.picNote).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.picMp3).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.picCard).BeginInit();
			this.filterTime.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.picQuery).BeginInit();
			base.SuspendLayout();
			this.panel2.BackColor = System.Drawing.Color.WhiteSmoke;
			this.panel2.Controls.Add(this.panel4);
			this.panel2.Controls.Add(this.panel3);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel2.Location = new System.Drawing.Point(0, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(699, 439);
			this.panel2.TabIndex = 1;
			this.panel4.Controls.Add(this.listWords);
			this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel4.Location = new System.Drawing.Point(0, 26);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(699, 413);
			this.panel4.TabIndex = 35;
			this.listWords.BackColor = System.Drawing.SystemColors.Window;
			this.listWords.CheckBoxes = true;
			this.listWords.Columns.AddRange(new System.Windows.Forms.ColumnHeader[]
			{
				this.columnHeader1,
				this.columnHeader2,
				this.columnHeader3,
				this.columnHeader4
			});
			this.listWords.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listWords.FullRowSelect = true;
			this.listWords.GridLines = true;
			this.listWords.HideSelection = false;
			this.listWords.Location = new System.Drawing.Point(0, 0);
			this.listWords.MultiSelect = false;
			this.listWords.Name = "listWords";
			this.listWords.OwnerDraw = true;
			this.listWords.Size = new System.Drawing.Size(699, 413);
			this.listWords.SmallImageList = this.imageList1;
			this.listWords.TabIndex = 32;
			this.listWords.UseCompatibleStateImageBehavior = false;
			this.listWords.View = System.Windows.Forms.View.Details;
			this.listWords.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.listWords_DrawColumnHeader);
			this.listWords.Resize += new System.EventHandler(this.listWords_Resize);
			this.listWords.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.listWords_ItemChecked);
			this.listWords.DrawItem += new System.Windows.Forms.DrawListViewItemEventHandler(this.listWords_DrawItem);
			this.listWords.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.listWords_DrawSubItem);
			this.columnHeader1.Text = "单词";
			this.columnHeader1.Width = 300;
			this.columnHeader2.Text = "是否学习";
			this.columnHeader2.Width = 100;
			this.columnHeader3.Text = "熟练度";
			this.columnHeader3.Width = 100;
			this.columnHeader4.Text = "最后学习时间";
			this.columnHeader4.Width = 100;
			this.imageList1.ImageStream = (System.Windows.Forms.ImageListStreamer)resources.GetObject("imageList1.ImageStream");
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "listline.bmp");
			this.panel3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.panel3.Controls.Add(this.label3);
			this.panel3.Controls.Add(this.comboBoxGrade);
			this.panel3.Controls.Add(this.picEnd);
			this.panel3.Controls.Add(this.picPre);
			this.panel3.Controls.Add(this.picNext);
			this.panel3.Controls.Add(this.picTop);
			this.panel3.Controls.Add(this.showCount);
			this.panel3.Controls.Add(this.picInSel);
			this.panel3.Controls.Add(this.picSelAll);
			this.panel3.Controls.Add(this.showPage);
			this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel3.Location = new System.Drawing.Point(0, 0);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(699, 26);
			this.panel3.TabIndex = 34;
			this.label3.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.label3.AutoSize = true;
			this.label3.BackColor = System.Drawing.Color.Transparent;
			this.label3.Location = new System.Drawing.Point(373, 7);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(89, 12);
			this.label3.TabIndex = 9;
			this.label3.Text = "按记忆度选择：";
			this.comboBoxGrade.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.comboBoxGrade.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxGrade.FormattingEnabled = true;
			this.comboBoxGrade.Items.AddRange(new object[]
			{
				"全部记忆程度",
				"已经学会",
				"熟练掌握",
				"记忆良好",
				"记忆一般",
				"记忆较差"
			});
			this.comboBoxGrade.Location = new System.Drawing.Point(468, 3);
			this.comboBoxGrade.Name = "comboBoxGrade";
			this.comboBoxGrade.Size = new System.Drawing.Size(106, 20);
			this.comboBoxGrade.TabIndex = 8;
			this.comboBoxGrade.SelectedIndexChanged += new System.EventHandler(this.comboBoxGrade_SelectedIndexChanged);
			this.picEnd.BackColor = System.Drawing.Color.Transparent;
			this.picEnd.ButtonImage = null;
			this.picEnd.ButtonText = "";
			this.picEnd.DisEnableImage = null;
			this.picEnd.Location = new System.Drawing.Point(222, 0);
			this.picEnd.MouseClickImage = null;
			this.picEnd.MouseOverImage = null;
			this.picEnd.Name = "picEnd";
			this.picEnd.Size = new System.Drawing.Size(26, 26);
			this.picEnd.TabIndex = 7;
			this.picPre.BackColor = System.Drawing.Color.Transparent;
			this.picPre.ButtonImage = null;
			this.picPre.ButtonText = "";
			this.picPre.DisEnableImage = null;
			this.picPre.Location = new System.Drawing.Point(164, 0);
			this.picPre.MouseClickImage = null;
			this.picPre.MouseOverImage = null;
			this.picPre.Name = "picPre";
			this.picPre.Size = new System.Drawing.Size(26, 26);
			this.picPre.TabIndex = 6;
			this.picNext.BackColor = System.Drawing.Color.Transparent;
			this.picNext.ButtonImage = null;
			this.picNext.ButtonText = "";
			this.picNext.DisEnableImage = null;
			this.picNext.Location = new System.Drawing.Point(193, 0);
			this.picNext.MouseClickImage = null;
			this.picNext.MouseOverImage = null;
			this.picNext.Name = "picNext";
			this.picNext.Size = new System.Drawing.Size(26, 26);
			this.picNext.TabIndex = 5;
			this.picTop.BackColor = System.Drawing.Color.Transparent;
			this.picTop.ButtonImage = null;
			this.picTop.ButtonText = "";
			this.picTop.DisEnableImage = null;
			this.picTop.Location = new System.Drawing.Point(135, 0);
			this.picTop.MouseClickImage = null;
			this.picTop.MouseOverImage = null;
			this.picTop.Name = "picTop";
			this.picTop.Size = new System.Drawing.Size(26, 26);
			this.picTop.TabIndex = 4;
			this.showCount.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.showCount.AutoSize = true;
			this.showCount.BackColor = System.Drawing.Color.Transparent;
			this.showCount.ForeColor = System.Drawing.Color.DodgerBlue;
			this.showCount.Location = new System.Drawing.Point(285, 7);
			this.showCount.Name = "showCount";
			this.showCount.Size = new System.Drawing.Size(65, 12);
			this.showCount.TabIndex = 3;
			this.showCount.Text = "已选:0/100";
			this.picInSel.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.picInSel.BackColor = System.Drawing.Color.Transparent;
			this.picInSel.ButtonImage = null;
			this.picInSel.ButtonText = "";
			this.picInSel.DisEnableImage = null;
			this.picInSel.Location = new System.Drawing.Point(641, 2);
			this.picInSel.MouseClickImage = null;
			this.picInSel.MouseOverImage = null;
			this.picInSel.Name = "picInSel";
			this.picInSel.Size = new System.Drawing.Size(43, 22);
			this.picInSel.TabIndex = 2;
			this.picInSel.Click += new LT.WinForm.ImageButton.ImageButton.ClickEventHandler(this.btnInSel_Click);
			this.picSelAll.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.picSelAll.BackColor = System.Drawing.Color.Transparent;
			this.picSelAll.ButtonImage = null;
			this.picSelAll.ButtonText = "";
			this.picSelAll.DisEnableImage = null;
			this.picSelAll.Location = new System.Drawing.Point(588, 2);
			this.picSelAll.MouseClickImage = null;
			this.picSelAll.MouseOverImage = null;
			this.picSelAll.Name = "picSelAll";
			this.picSelAll.Size = new System.Drawing.Size(43, 22);
			this.picSelAll.TabIndex = 1;
			this.picSelAll.Click += new LT.WinForm.ImageButton.ImageButton.ClickEventHandler(this.btnSel_Click);
			this.showPage.AutoSize = true;
			this.showPage.BackColor = System.Drawing.Color.Transparent;
			this.showPage.ForeColor = System.Drawing.Color.DodgerBlue;
			this.showPage.Location = new System.Drawing.Point(13, 8);
			this.showPage.Name = "showPage";
			this.showPage.Size = new System.Drawing.Size(47, 12);
			this.showPage.TabIndex = 0;
			this.showPage.Text = "页：0/0";
			this.panel1.BackColor = System.Drawing.Color.WhiteSmoke;
			this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.panel1.CausesValidation = false;
			this.panel1.Controls.Add(this.panel5);
			this.panel1.Controls.Add(this.picTxt);
			this.panel1.Controls.Add(this.picNote);
			this.panel1.Controls.Add(this.picMp3);
			this.panel1.Controls.Add(this.picCard);
			this.panel1.Controls.Add(this.filterTime);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel1.Location = new System.Drawing.Point(699, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(160, 439);
			this.panel1.TabIndex = 0;
			this.panel5.BackColor = System.Drawing.Color.Transparent;
			this.panel5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.panel5.Controls.Add(this.RedioStudiedWord);
			this.panel5.Controls.Add(this.allword);
			this.panel5.Location = new System.Drawing.Point(6, 8);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(142, 60);
			this.panel5.TabIndex = 64;
			this.RedioStudiedWord.AutoSize = true;
			this.RedioStudiedWord.BackColor = System.Drawing.Color.Transparent;
			this.RedioStudiedWord.Font = new System.Drawing.Font("宋体", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			this.RedioStudiedWord.ForeColor = System.Drawing.SystemColors.WindowText;
			this.RedioStudiedWord.Location = new System.Drawing.Point(19, 34);
			this.RedioStudiedWord.Name = "RedioStudiedWord";
			this.RedioStudiedWord.Size = new System.Drawing.Size(71, 16);
			this.RedioStudiedWord.TabIndex = 25;
			this.RedioStudiedWord.Text = "已学单词";
			this.RedioStudiedWord.UseVisualStyleBackColor = false;
			this.RedioStudiedWord.Click += new System.EventHandler(this.RedioStudiedWord_Click);
			this.RedioStudiedWord.CheckedChanged += new System.EventHandler(this.Radio_CheckedChanged);
			this.allword.AutoSize = true;
			this.allword.BackColor = System.Drawing.Color.Transparent;
			this.allword.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.allword.Font = new System.Drawing.Font("宋体", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			this.allword.ForeColor = System.Drawing.SystemColors.WindowText;
			this.allword.Location = new System.Drawing.Point(19, 9);
			this.allword.Name = "allword";
			this.allword.Size = new System.Drawing.Size(71, 16);
			this.allword.TabIndex = 24;
			this.allword.Text = "所有单词";
			this.allword.UseVisualStyleBackColor = false;
			this.allword.Click += new System.EventHandler(this.allword_Click);
			this.allword.CheckedChanged += new System.EventHandler(this.Radio_CheckedChanged);
			this.picTxt.BackColor = System.Drawing.Color.Transparent;
			this.picTxt.ButtonImage = null;
			this.picTxt.ButtonText = "";
			this.picTxt.DisEnableImage = null;
			this.picTxt.Location = new System.Drawing.Point(18, 301);
			this.picTxt.MouseClickImage = null;
			this.picTxt.MouseOverImage = null;
			this.picTxt.Name = "picTxt";
			this.picTxt.Size = new System.Drawing.Size(125, 47);
			this.picTxt.TabIndex = 63;
			this.picTxt.Click += new LT.WinForm.ImageButton.ImageButton.ClickEventHandler(this.btnMake_Click);
			this.picNote.BackColor = System.Drawing.Color.Transparent;
			this.picNote.Location = new System.Drawing.Point(18, 354);
			this.picNote.Name = "picNote";
			this.picNote.Size = new System.Drawing.Size(125, 47);
			this.picNote.TabIndex = 60;
			this.picNote.TabStop = false;
			this.picNote.MouseLeave += new System.EventHandler(this.picBtn_MouseLeave);
			this.picNote.Click += new System.EventHandler(this.btnNotes_Click);
			this.picNote.MouseEnter += new System.EventHandler(this.picBtn_MouseEnter);
			this.picMp3.BackColor = System.Drawing.Color.Transparent;
			this.picMp3.Cursor = System.Windows.Forms.Cursors.Hand;
			this.picMp3.Location = new System.Drawing.Point(18, 248);
			this.picMp3.Name = "picMp3";
			this.picMp3.Size = new System.Drawing.Size(125, 47);
			this.picMp3.TabIndex = 57;
			this.picMp3.TabStop = false;
			this.picMp3.MouseLeave += new System.EventHandler(this.picBtn_MouseLeave);
			this.picMp3.Click += new System.EventHandler(this.btnMake_Click);
			this.picMp3.MouseEnter += new System.EventHandler(this.picBtn_MouseEnter);
			this.picCard.BackColor = System.Drawing.Color.Transparent;
			this.picCard.Cursor = System.Windows.Forms.Cursors.Hand;
			this.picCard.Location = new System.Drawing.Point(18, 195);
			this.picCard.Name = "picCard";
			this.picCard.Size = new System.Drawing.Size(125, 47);
			this.picCard.TabIndex = 56;
			this.picCard.TabStop = false;
			this.picCard.MouseLeave += new System.EventHandler(this.picBtn_MouseLeave);
			this.picCard.Click += new System.EventHandler(this.btnMake_Click);
			this.picCard.MouseEnter += new System.EventHandler(this.picBtn_MouseEnter);
			this.filterTime.BackColor = System.Drawing.Color.Transparent;
			this.filterTime.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.filterTime.Controls.Add(this.picQuery);
			this.filterTime.Controls.Add(this.label2);
			this.filterTime.Controls.Add(this.dateS);
			this.filterTime.Controls.Add(this.label1);
			this.filterTime.Controls.Add(this.dateE);
			this.filterTime.Location = new System.Drawing.Point(9, 74);
			this.filterTime.Name = "filterTime";
			this.filterTime.Size = new System.Drawing.Size(142, 112);
			this.filterTime.TabIndex = 48;
			this.filterTime.TabStop = false;
			this.filterTime.Text = "已学单词筛选";
			this.picQuery.Location = new System.Drawing.Point(36, 75);
			this.picQuery.Name = "picQuery";
			this.picQuery.Size = new System.Drawing.Size(91, 27);
			this.picQuery.TabIndex = 49;
			this.picQuery.TabStop = false;
			this.picQuery.MouseLeave += new System.EventHandler(this.picBtn_MouseLeave);
			this.picQuery.Click += new System.EventHandler(this.btnQuery_Click);
			this.picQuery.MouseEnter += new System.EventHandler(this.picBtn_MouseEnter);
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(14, 52);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(17, 12);
			this.label2.TabIndex = 48;
			this.label2.Text = "至";
			this.dateS.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dateS.Location = new System.Drawing.Point(31, 20);
			this.dateS.MaxDate = System.Windows.Forms.DateTimePicker.MaximumDateTime;
			this.dateS.MinDate = new System.DateTime(2010, 1, 1, 0, 0, 0, 0);
			this.dateS.Name = "dateS";
			this.dateS.Size = new System.Drawing.Size(96, 21);
			this.dateS.TabIndex = 46;
			this.dateS.Value = new System.DateTime(2010, 7, 13, 0, 0, 0, 0);
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(14, 24);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(17, 12);
			this.label1.TabIndex = 44;
			this.label1.Text = "自";
			this.dateE.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dateE.Location = new System.Drawing.Point(31, 48);
			this.dateE.MaxDate = System.Windows.Forms.DateTimePicker.MaximumDateTime;
			this.dateE.MinDate = new System.DateTime(2010, 1, 1, 0, 0, 0, 0);
			this.dateE.Name = "dateE";
			this.dateE.Size = new System.Drawing.Size(96, 21);
			this.dateE.TabIndex = 45;
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(859, 439);
			base.Controls.Add(this.panel2);
			base.Controls.Add(this.panel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			base.Name = "Form_Detail";
			this.Load += new System.EventHandler(this.Form_Detail_Load);
			base.Resize += new System.EventHandler(this.Form_Detail_Resize);
			this.panel2.ResumeLayout(false);
			this.panel4.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.panel3.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.panel5.ResumeLayout(false);
			this.panel5.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.picNote).EndInit();
			((System.ComponentModel.ISupportInitialize)this.picMp3).EndInit();
			((System.ComponentModel.ISupportInitialize)this.picCard).EndInit();
			this.filterTime.ResumeLayout(false);
			this.filterTime.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.picQuery).EndInit();
			base.ResumeLayout(false);
		}

		/// <summary>
		/// Applies the skin images and finishes the wiring; a double-click on the list goes to
		/// EditWord.
		/// </summary>
		private void Form_Detail_Load(object sender, EventArgs e)
		{
			this.panel3.BackgroundImage = Skin.Detail(Skin.IMG.dtop1line_bg);
			// All four page-turn buttons share one handler, which tells them apart by control
			// Name.
			this.picTop.Click += new LT.WinForm.ImageButton.ImageButton.ClickEventHandler(this.btnTurnPage_Click);
			this.picPre.Click += new LT.WinForm.ImageButton.ImageButton.ClickEventHandler(this.btnTurnPage_Click);
			this.picNext.Click += new LT.WinForm.ImageButton.ImageButton.ClickEventHandler(this.btnTurnPage_Click);
			this.picEnd.Click += new LT.WinForm.ImageButton.ImageButton.ClickEventHandler(this.btnTurnPage_Click);
			this.listWords.CheckBoxes = true;
			// Setting index 0 here raises comboBoxGrade_SelectedIndexChanged while the list is
			// still empty, so no row is checked.
			this.comboBoxGrade.SelectedIndex = 0;
			this.panel1.BackgroundImage = Skin.Detail(Skin.IMG.book_bg);
			this.filterTime.BackgroundImage = Skin.Detail(Skin.IMG.dgroup_bg);
			this.picTop.ButtonImage = Skin.Detail(Skin.IMG.dTop);
			this.picEnd.ButtonImage = Skin.Detail(Skin.IMG.dEnd);
			this.picNext.ButtonImage = Skin.Detail(Skin.IMG.dNext);
			this.picPre.ButtonImage = Skin.Detail(Skin.IMG.dPre);
			this.picTop.MouseClickImage = Skin.Detail(Skin.IMG.dTop_1);
			this.picEnd.MouseClickImage = Skin.Detail(Skin.IMG.dEnd_1);
			this.picNext.MouseClickImage = Skin.Detail(Skin.IMG.dNext_1);
			this.picPre.MouseClickImage = Skin.Detail(Skin.IMG.dPre_1);
			this.picTop.MouseOverImage = Skin.Detail(Skin.IMG.dTop_1);
			this.picEnd.MouseOverImage = Skin.Detail(Skin.IMG.dEnd_1);
			this.picNext.MouseOverImage = Skin.Detail(Skin.IMG.dNext_1);
			this.picPre.MouseOverImage = Skin.Detail(Skin.IMG.dPre_1);
			this.picCard.Image = Skin.Detail(Skin.IMG.dCard);
			this.picMp3.Image = Skin.Detail(Skin.IMG.dMp3);
			this.picNote.Image = Skin.Detail(Skin.IMG.dNote);
			this.picQuery.Image = Skin.Detail(Skin.IMG.dQuery);
			this.picTxt.DisEnableImage = Skin.Detail(Skin.IMG.dTxt);
			this.picTxt.ButtonImage = Skin.Detail(Skin.IMG.dTxt);
			this.picTxt.MouseClickImage = Skin.Detail(Skin.IMG.dTxt_1);
			this.picTxt.MouseOverImage = Skin.Detail(Skin.IMG.dTxt_1);
			this.picSelAll.ButtonImage = Skin.Detail(Skin.IMG.dSelAll);
			this.picSelAll.MouseClickImage = Skin.Detail(Skin.IMG.dSelAll_1);
			this.picSelAll.MouseOverImage = Skin.Detail(Skin.IMG.dSelAll_1);
			this.picInSel.ButtonImage = Skin.Detail(Skin.IMG.dInSel);
			this.picInSel.MouseClickImage = Skin.Detail(Skin.IMG.dInSel_1);
			this.picInSel.MouseOverImage = Skin.Detail(Skin.IMG.dInSel_1);
			this.listWords.DoubleClick += new System.EventHandler(this.EditWord);
			this.m_selWords.Clear();
			this.filterTime.Hide();
		}

		/// <summary>
		/// Resets the selection, list and filter for the book now in NetMana.bookSel and loads its
		/// first page.
		/// </summary>
		public void Get()
		{
			// The notes button is offered only when the book id is "-2"; EditWord applies the same
			// test to double-clicks.
			if (NetMana.bookSel.bookid == "-2")
			{
				this.picNote.Show();
			}
			else
			{
				this.picNote.Hide();
			}
			this.filterTime.Hide();
			this.m_allLearn.Clear();
			this.m_selWords.Clear();
			this.showCount.Text = string.Format("已选：({0}/{1})", this.m_selWords.Count, Form_Detail.All_Sel);
			this.listWords.Items.Clear();
			// Setting Checked raises no Click, so allword_Click is called directly to run the
			// fetch; if the button was already checked, no CheckedChanged is raised either.
			this.allword.Checked = true;
			this.allword_Click(this, new EventArgs());
		}

		/// <summary>
		/// Starts a query at page 1 with the current m_bIsLearn and, for studied words only, the
		/// picked dates as yyyy-MM-dd strings. A failed call or a reply with Result false shows its
		/// message and returns before ShowWords, so the list is not rebuilt; a null ArrayData means
		/// no matches and sets the page total to 0.
		/// </summary>
		private void FirstGetWords()
		{
			try
			{
				this.m_NoPage = 1;
				string statime = this.dateS.Value.ToString("yyyy-MM-dd");
				string endtime = this.dateE.Value.ToString("yyyy-MM-dd");
				if (this.m_bIsLearn != 1)
				{
					statime = "";
					endtime = "";
				}
				MemWord.PCWeb.PcServerBinding npbo = new MemWord.PCWeb.PcServerBinding();
				MemWord.PCWeb.ResArrayWordInfo ret = npbo.GetWordInfoList(NetMana.userId, NetMana.bookSel.bookid, this.m_bIsLearn.ToString(), this.Per_Num.ToString(), this.m_NoPage.ToString(), statime, endtime, NetMana.sessionId);
				if (!ret.Result)
				{
					throw new Exception("发生错误，错误信息：" + ret.Message);
				}
				this.m_wordsListData = ret.ArrayData;
				if (this.m_wordsListData == null)
				{
					this.m_nTotalPage = 0;
				}
				else
				{
					this.m_nTotalPage = int.Parse(this.m_wordsListData[0].totalpage);
				}
			}
			catch (Exception ex)
			{
				Tools.DlgShow(ex.Message);
				return;
			}
			this.ShowWords();
		}

		/// <summary>
		/// Rebuilds listWords from m_wordsListData, one row per entry with non-empty word text,
		/// showing the studied flag, level and time since last study. The list is cleared before
		/// the grade box is reset, so any SelectedIndexChanged that reset raises finds no rows to
		/// check.
		/// </summary>
		private void ShowWords()
		{
			this.listWords.Items.Clear();
			this.comboBoxGrade.SelectedIndex = 0;
			if (this.m_nTotalPage == 0)
			{
				this.showPage.Text = "没有符合条件的单词";
				return;
			}
			this.showPage.Text = string.Format("页：({0}/{1})", this.m_NoPage, this.m_nTotalPage);
			MemWord.PCWeb.WordInfo[] wordsListData = this.m_wordsListData;
			for (int i = 0; i < wordsListData.Length; i++)
			{
				MemWord.PCWeb.WordInfo item = wordsListData[i];
				if (!(item.word == ""))
				{
					// Image 0 of imageList1 is shown on every row; Name holds the word id, the key
					// used by m_selWords, while Tag (set below) keeps the word text for the notes
					// form.
					System.Windows.Forms.ListViewItem itemvalue = new System.Windows.Forms.ListViewItem(item.word, 0);
					System.Drawing.Color backcolor = System.Drawing.Color.White;
					itemvalue.BackColor = backcolor;
					itemvalue.SubItems.Add(item.isstudied);
					itemvalue.SubItems.Add(item.level);
					itemvalue.Name = item.wordid;
					// timediff is a count of seconds; 0 shows "--". Otherwise the largest non-zero
					// unit of days, hours and minutes is kept and "前" appended, or "现在" is shown
					// under one minute: 7500 s is 2 h 5 min, giving "2小时前"; 90000 s gives "1天前";
					// 45 s gives "现在".
					int ntime = int.Parse(item.timediff);
					string strshow = "";
					if (ntime == 0)
					{
						strshow = "--";
					}
					else
					{
						TimeSpan timeDiff = TimeSpan.FromSeconds((double)ntime);
						if (timeDiff.Days > 0)
						{
							int nval = timeDiff.Days;
							strshow = nval.ToString() + "天";
						}
						else if (timeDiff.Hours > 0)
						{
							int nval2 = timeDiff.Hours;
							strshow = nval2.ToString() + "小时";
						}
						else if (timeDiff.Minutes > 0)
						{
							strshow = timeDiff.Minutes.ToString() + "分钟";
						}
						if (timeDiff.TotalMinutes < 1.0)
						{
							strshow = "现在";
						}
						else
						{
							strshow += "前";
						}
					}
					itemvalue.SubItems.Add(strshow);
					itemvalue.Tag = item.word;
					// Restores the check for a word already in m_selWords, so a selection survives
					// leaving and returning to its page.
					itemvalue.Checked = this.GetItemChecked(itemvalue.Name);
					for (int j = 0; j < itemvalue.SubItems.Count; j++)
					{
						itemvalue.SubItems[j].BackColor = itemvalue.BackColor;
					}
					this.listWords.Items.Add(itemvalue);
				}
			}
			// Each new page starts with select-all pending, whatever the previous page left.
			this.selState = Form_Detail.SelOrCancel.SelAll;
		}

		/// <summary>
		/// Maps the tab state to the query set, shows the date filter only for studied words, and
		/// reloads page 1.
		/// </summary>
		private void Words_CheckedChanged()
		{
			if (this.m_TabState == Form_Detail.TabState.StudiedWord)
			{
				this.m_bIsLearn = 1;
				this.filterTime.Show();
			}
			else
			{
				this.m_bIsLearn = 0;
				this.filterTime.Hide();
			}
			this.FirstGetWords();
		}

		/// <summary>
		/// Moves m_NoPage for the button pressed and fetches that page with the same filters as
		/// FirstGetWords; a press that would not change the page returns without a request. On page
		/// 3 of 5, picNext fetches page 4 and picEnd page 5, while picTop on page 1 does nothing.
		/// Only the rows are replaced; m_nTotalPage is not reread here.
		/// </summary>
		private void btnTurnPage_Click(object sender, EventArgs e)
		{
			string name = ((LT.WinForm.ImageButton.ImageButton)sender).Name;
			switch (name)
			{
			case "picTop":
				if (this.m_NoPage == 1)
				{
					return;
				}
				this.m_NoPage = 1;
				break;
			case "picPre":
				if (this.m_NoPage == 1)
				{
					return;
				}
				this.m_NoPage--;
				break;
			case "picNext":
				if (this.m_NoPage == this.m_nTotalPage)
				{
					return;
				}
				this.m_NoPage++;
				break;
			case "picEnd":
				if (this.m_NoPage != this.m_nTotalPage)
				{
					this.m_NoPage = this.m_nTotalPage;
				}
				else
				{
					return;
				}
				break;
			default:
				return;
			}
			try
			{
				string statime = this.dateS.Value.ToString("yyyy-MM-dd");
				string endtime = this.dateE.Value.ToString("yyyy-MM-dd");
				if (this.m_bIsLearn != 1)
				{
					statime = "";
					endtime = "";
				}
				MemWord.PCWeb.PcServerBinding npbo = new MemWord.PCWeb.PcServerBinding();
				MemWord.PCWeb.ResArrayWordInfo ret = npbo.GetWordInfoList(NetMana.userId, NetMana.bookSel.bookid, this.m_bIsLearn.ToString(), this.Per_Num.ToString(), this.m_NoPage.ToString(), statime, endtime, NetMana.sessionId);
				if (!ret.Result)
				{
					throw new Exception("发生错误，错误信息：" + ret.Message);
				}
				this.m_wordsListData = ret.ArrayData;
			}
			catch (Exception ex)
			{
				Tools.DlgShow(ex.Message);
				return;
			}
			this.ShowWords();
		}

		/// <summary>
		/// Removes the first item in m_selWords whose Name equals the given id. The break after
		/// Remove matters: continuing a foreach over a List that was just changed throws
		/// InvalidOperationException.
		/// </summary>
		private void FindAndDel(string bookId)
		{
			foreach (System.Windows.Forms.ListViewItem item in this.m_selWords)
			{
				if (item.Name == bookId)
				{
					this.m_selWords.Remove(item);
					break;
				}
			}
		}

		/// <summary>
		/// Checks or unchecks one row for the bulk actions; the Checked change raises
		/// listWords_ItemChecked, which updates m_selWords. A check returns false once All_Sel
		/// words are selected, even for a row already checked, and callers end their loop on false;
		/// unchecking always returns true.
		/// </summary>
		private bool DoCheck(System.Windows.Forms.ListViewItem pItem, bool bCondition)
		{
			if (bCondition)
			{
				if (this.m_selWords.Count == Form_Detail.All_Sel)
				{
					return false;
				}
				pItem.Checked = true;
			}
			else
			{
				pItem.Checked = false;
			}
			return true;
		}

		/// <summary>
		/// Checks or unchecks every row of the page according to selState, then flips selState so
		/// the next click does the opposite. With 80 words chosen elsewhere and none of 40 shown
		/// rows checked, rows 1 to 20 are checked, row 21 is refused and the loop stops; selState
		/// still flips.
		/// </summary>
		private void btnSel_Click(object sender, EventArgs e)
		{
			foreach (System.Windows.Forms.ListViewItem item in this.listWords.Items)
			{
				if (!this.DoCheck(item, this.selState == Form_Detail.SelOrCancel.SelAll))
				{
					break;
				}
			}
			if (this.selState == Form_Detail.SelOrCancel.SelAll)
			{
				this.selState = Form_Detail.SelOrCancel.CancelAll;
				return;
			}
			if (this.selState == Form_Detail.SelOrCancel.CancelAll)
			{
				this.selState = Form_Detail.SelOrCancel.SelAll;
			}
		}

		/// <summary>
		/// Inverts each row's check in list order; the first refused check ends the pass and later
		/// rows stay as they were.
		/// </summary>
		private void btnInSel_Click(object sender, EventArgs e)
		{
			foreach (System.Windows.Forms.ListViewItem item in this.listWords.Items)
			{
				if (!this.DoCheck(item, !item.Checked))
				{
					break;
				}
			}
		}

		/// <summary>
		/// Keeps m_selWords and the counter label in step with each check change on the list: a new
		/// check beyond All_Sel is reverted at once with a message, and an uncheck removes the word
		/// by id.
		/// </summary>
		private void listWords_ItemChecked(object sender, System.Windows.Forms.ItemCheckedEventArgs e)
		{
			if (this.bCancelSel)
			{
				this.bCancelSel = false;
				return;
			}
			if (e.Item.Checked)
			{
				if (this.GetItemChecked(e.Item.Name))
				{
					// A chosen word comes back checked when its page is shown again; its new item
					// takes the old one's place, so it is counted once and never refused.
					this.FindAndDel(e.Item.Name);
					this.m_selWords.Add(e.Item);
				}
				else if (this.m_selWords.Count == Form_Detail.All_Sel)
				{
					this.bCancelSel = true;
					e.Item.Checked = false;
					Tools.DlgShow(string.Format("最多同时选中{0}个单词！", Form_Detail.All_Sel));
				}
				else
				{
					this.m_selWords.Add(e.Item);
				}
			}
			else
			{
				this.FindAndDel(e.Item.Name);
			}
			this.showCount.Text = string.Format("已选：({0}/{1})", this.m_selWords.Count, Form_Detail.All_Sel);
		}

		/// <summary>
		/// Shared by the card, MP3 and text buttons. Collects the ids of selected words whose items
		/// are still checked, skipping and not counting empty Names, asks GetWordDataList for their
		/// data, then passes the array to the sender's action. The request is
		/// "totalcount=N&amp;id=" plus the ids joined by "|": ids 12 and 34 give
		/// "totalcount=2&amp;id=12|34".
		/// </summary>
		private void btnMake_Click(object sender, EventArgs e)
		{
			string idstr = "";
			string param = "";
			int nCount = 0;
			for (int i = 0; i < this.m_selWords.Count; i++)
			{
				if (this.m_selWords[i].Checked)
				{
					idstr = this.m_selWords[i].Name;
					if (idstr != "")
					{
						nCount++;
						if (param != "")
						{
							param = param + "|" + idstr;
						}
						else
						{
							param += idstr;
						}
					}
				}
			}
			if (nCount <= 0)
			{
				Tools.DlgShow("请选择单词！");
				return;
			}
			param = "totalcount=" + nCount + "&id=" + param;
			MemWord.PCWeb.WordData[] wordarray;
			try
			{
				MemWord.PCWeb.PcServerBinding npbo = new MemWord.PCWeb.PcServerBinding();
				MemWord.PCWeb.ResArrayWordData ret = npbo.GetWordDataList(NetMana.userId, NetMana.bookSel.bookid, param, NetMana.sessionId);
				if (!ret.Result)
				{
					throw new Exception("发生错误，错误信息：" + ret.Message);
				}
				wordarray = ret.ArrayData;
				// An empty reply stops here; a reply shorter than the request asks the user, and
				// any answer but Yes returns.
				if (wordarray == null || wordarray.Length < 1)
				{
					Tools.DlgShow("单词信息不完整，操作无法完成。");
					return;
				}
				if (wordarray.Length < nCount)
				{
					System.Windows.Forms.DialogResult yesno = System.Windows.Forms.MessageBox.Show("部分单词信息不完整，操作是否继续？", "提示", System.Windows.Forms.MessageBoxButtons.YesNoCancel, System.Windows.Forms.MessageBoxIcon.Question);
					if (yesno != System.Windows.Forms.DialogResult.Yes)
					{
						return;
					}
				}
			}
			catch (Exception ex)
			{
				Tools.DlgShow(ex.Message);
				return;
			}
			if (sender.Equals(this.picCard))
			{
				this.PrintCard(ref wordarray);
				return;
			}
			if (sender.Equals(this.picMp3))
			{
				this.MakeMp3(ref wordarray);
				return;
			}
			if (sender.Equals(this.picTxt))
			{
				this.ExportTxt(ref wordarray);
			}
		}

		/// <summary>
		/// Shows the card form modally, owned by this form, and disposes it once it closes.
		/// </summary>
		private void PrintCard(ref MemWord.PCWeb.WordData[] wordarray)
		{
			FrmCard sch = new FrmCard(wordarray);
			sch.ShowDialog(this);
			sch.Dispose();
		}

		/// <summary>
		/// Same pattern as PrintCard for the MP3 form, which also receives the book name.
		/// </summary>
		private void MakeMp3(ref MemWord.PCWeb.WordData[] wordarray)
		{
			FrmMp3 sch = new FrmMp3(wordarray);
			sch.m_BookName = NetMana.bookSel.bookname;
			sch.ShowDialog(this);
			sch.Dispose();
		}

		/// <summary>
		/// Writes one line per returned word as word%Ephonetic%mean% with an always-empty fourth
		/// field, to a file the user picks; the proposed name is bookname_[yyyyMMdd-HHmmss].txt
		/// from the current time. StreamWriter(string) writes UTF-8. Cancelling the dialog writes
		/// nothing, and an error is shown as a message.
		/// </summary>
		private void ExportTxt(ref MemWord.PCWeb.WordData[] arr)
		{
			System.Windows.Forms.SaveFileDialog saveFileDialog = new System.Windows.Forms.SaveFileDialog();
			saveFileDialog.Filter = "文本文件(*.txt)|*.txt";
			saveFileDialog.FileName = string.Format("{0}_[{1:yyyyMMdd-HHmmss}].txt", NetMana.bookSel.bookname, DateTime.Now);
			saveFileDialog.RestoreDirectory = true;
			if (saveFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				try
				{
					System.IO.StreamWriter streamWriter = new System.IO.StreamWriter(saveFileDialog.FileName);
					for (int i = 0; i < arr.Length; i++)
					{
						string str = string.Format("{0}%{1}%{2}%{3}", new object[]
						{
							arr[i].word,
							arr[i].Ephonetic,
							arr[i].mean,
							""
						});
						streamWriter.WriteLine(str);
					}
					streamWriter.Close();
					Tools.DlgShow(string.Format("成功导出{0}个单词", arr.Length));
				}
				catch (Exception ex)
				{
					Tools.DlgShow(ex.Message);
				}
			}
		}

		private void btnNotes_Click(object sender, EventArgs e)
		{
			this.GetSelWord();
		}

		/// <summary>
		/// A double-click opens notes for the row, only for book id "-2" and only when a row is
		/// selected.
		/// </summary>
		private void EditWord(object sender, EventArgs e)
		{
			if (NetMana.bookSel.bookid != "-2" || this.listWords.SelectedItems.Count == 0)
			{
				return;
			}
			this.GetSelWord();
		}

		/// <summary>
		/// Opens FrmNotes modally for the selected row's word (its Tag), or for an empty string
		/// when nothing is selected, which the notes button allows.
		/// </summary>
		private void GetSelWord()
		{
			string word = "";
			if (this.listWords.SelectedItems.Count != 0)
			{
				word = (string)this.listWords.SelectedItems[0].Tag;
			}
			FrmNotes sch = new FrmNotes(word);
			sch.ShowDialog();
			sch.Dispose();
		}

		/// <summary>
		/// Reruns the query from page 1, always sending the date range. The button sits in
		/// filterTime, which is shown only on the studied-words tab, where m_bIsLearn is 1. Error
		/// and empty-result handling match FirstGetWords.
		/// </summary>
		private void btnQuery_Click(object sender, EventArgs e)
		{
			try
			{
				this.m_NoPage = 1;
				MemWord.PCWeb.PcServerBinding npbo = new MemWord.PCWeb.PcServerBinding();
				string statime = this.dateS.Value.ToString("yyyy-MM-dd");
				string endtime = this.dateE.Value.ToString("yyyy-MM-dd");
				MemWord.PCWeb.ResArrayWordInfo ret = npbo.GetWordInfoList(NetMana.userId, NetMana.bookSel.bookid, this.m_bIsLearn.ToString(), this.Per_Num.ToString(), this.m_NoPage.ToString(), statime, endtime, NetMana.sessionId);
				if (!ret.Result)
				{
					throw new Exception("发生错误，错误信息：" + ret.Message);
				}
				this.m_wordsListData = ret.ArrayData;
				if (this.m_wordsListData == null)
				{
					this.m_nTotalPage = 0;
				}
				else
				{
					this.m_nTotalPage = int.Parse(this.m_wordsListData[0].totalpage);
				}
			}
			catch (Exception ex)
			{
				Tools.DlgShow(ex.Message);
				return;
			}
			this.ShowWords();
		}

		/// <summary>
		/// On hover, each picture button switches to its _1 image, and MouseLeave restores the
		/// plain one; picTxt and the toolbar buttons are ImageButtons and get their hover images in
		/// Form_Detail_Load.
		/// </summary>
		private void picBtn_MouseEnter(object sender, EventArgs e)
		{
			if (sender.Equals(this.picCard))
			{
				this.picCard.Image = Skin.Detail(Skin.IMG.dCard_1);
				return;
			}
			if (sender.Equals(this.picNote))
			{
				this.picNote.Image = Skin.Detail(Skin.IMG.dNote_1);
				return;
			}
			if (sender.Equals(this.picMp3))
			{
				this.picMp3.Image = Skin.Detail(Skin.IMG.dMp3_1);
				return;
			}
			if (sender.Equals(this.picQuery))
			{
				this.picQuery.Image = Skin.Detail(Skin.IMG.dQuery_1);
			}
		}

		private void picBtn_MouseLeave(object sender, EventArgs e)
		{
			if (sender.Equals(this.picCard))
			{
				this.picCard.Image = Skin.Detail(Skin.IMG.dCard);
				return;
			}
			if (sender.Equals(this.picNote))
			{
				this.picNote.Image = Skin.Detail(Skin.IMG.dNote);
				return;
			}
			if (sender.Equals(this.picMp3))
			{
				this.picMp3.Image = Skin.Detail(Skin.IMG.dMp3);
				return;
			}
			if (sender.Equals(this.picQuery))
			{
				this.picQuery.Image = Skin.Detail(Skin.IMG.dQuery);
			}
		}

		/// <summary>
		/// Paints each header by stretching the one-pixel-wide column at x=1 of the dListHeader
		/// image over the header bounds. It stops one pixel short of the column's width, so the
		/// background drawn first stays visible at the right edge. The caption is then drawn
		/// centred vertically.
		/// </summary>
		private void listWords_DrawColumnHeader(object sender, System.Windows.Forms.DrawListViewColumnHeaderEventArgs e)
		{
			e.DrawBackground();
			System.Drawing.Rectangle rect = e.Bounds;
			rect.Width--;
			System.Drawing.Image imgContent = Skin.Detail(Skin.IMG.dListHeader);
			e.Graphics.DrawImage(imgContent, rect, new System.Drawing.RectangleF(1f, 0f, 1f, (float)imgContent.Height), System.Drawing.GraphicsUnit.Pixel);
			e.DrawText(System.Windows.Forms.TextFormatFlags.VerticalCenter);
		}

		/// <summary>
		/// With OwnerDraw on, rows and cells still get system drawing through DrawDefault; only
		/// headers are painted by hand.
		/// </summary>
		private void listWords_DrawItem(object sender, System.Windows.Forms.DrawListViewItemEventArgs e)
		{
			e.DrawDefault = true;
		}

		private void listWords_DrawSubItem(object sender, System.Windows.Forms.DrawListViewSubItemEventArgs e)
		{
			e.DrawDefault = true;
		}

		/// <summary>
		/// Grows or shrinks the last column so all columns together span the list width minus 5
		/// pixels. Width 699 gives 694; columns 300+100+100+100 sum to 600, so the last grows by 94
		/// to 194.
		/// </summary>
		private void listWords_Resize(object sender, EventArgs e)
		{
			int nEdge = 5;
			int nHeight = this.listWords.Size.Width - nEdge;
			double nSumWidth = 0.0;
			int nColumns = this.listWords.Columns.Count;
			for (int i = 0; i < nColumns; i++)
			{
				double nValue = (double)this.listWords.Columns[i].Width;
				nSumWidth += nValue;
			}
			this.listWords.Columns[nColumns - 1].Width += System.Convert.ToInt32((double)nHeight - nSumWidth);
		}

		/// <summary>
		/// Page size follows the list height at 20 pixels per row after a 40-pixel allowance, using
		/// integer division: height 413 gives (413-40)/20 = 18. Only the next request reads it, so
		/// the page numbers already shown were counted with the old size.
		/// </summary>
		private void Form_Detail_Resize(object sender, EventArgs e)
		{
			this.Per_Num = (this.listWords.Height - 40) / 20;
		}

		/// <summary>
		/// True when a word id is in m_selWords, found by a linear search on item Name.
		/// </summary>
		private bool GetItemChecked(string name)
		{
			foreach (System.Windows.Forms.ListViewItem item in this.m_selWords)
			{
				if (item.Name == name)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Applies selState to rows by grade: index 0 takes every row, any other index only rows
		/// whose level column (SubItems[2]) text equals the chosen label exactly. After a page load
		/// selState is SelAll, so a choice checks matching rows; after a select-all click it is
		/// CancelAll, and a choice unchecks them. selState itself is not flipped, and the first
		/// refused check stops the pass.
		/// </summary>
		private void comboBoxGrade_SelectedIndexChanged(object sender, EventArgs e)
		{
			foreach (System.Windows.Forms.ListViewItem item in this.listWords.Items)
			{
				if (this.comboBoxGrade.SelectedIndex == 0)
				{
					if (!this.DoCheck(item, this.selState == Form_Detail.SelOrCancel.SelAll))
					{
						break;
					}
				}
				else if (item.SubItems[2].Text == this.comboBoxGrade.Text && !this.DoCheck(item, this.selState == Form_Detail.SelOrCancel.SelAll))
				{
					break;
				}
			}
		}

		/// <summary>
		/// Runs for both radio buttons whenever either changes: the checked one gets the selected
		/// background, the other loses it. m_TabState is set from the sender whether it became
		/// checked or unchecked.
		/// </summary>
		private void Radio_CheckedChanged(object sender, EventArgs e)
		{
			if (((System.Windows.Forms.RadioButton)sender).Checked)
			{
				((System.Windows.Forms.RadioButton)sender).BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
				((System.Windows.Forms.RadioButton)sender).BackgroundImage = Skin.Detail(Skin.IMG.dradio_select_bg_1);
			}
			else
			{
				((System.Windows.Forms.RadioButton)sender).BackgroundImage = null;
			}
			if (sender.Equals(this.allword))
			{
				this.m_TabState = Form_Detail.TabState.AllWord;
				return;
			}
			if (sender.Equals(this.RedioStudiedWord))
			{
				this.m_TabState = Form_Detail.TabState.StudiedWord;
			}
		}

		/// <summary>
		/// A click checks the radio button, raising CheckedChanged, before Click itself is raised,
		/// so m_TabState is already set when the fetch reads it. Clicking the button that is
		/// already checked also refetches page 1.
		/// </summary>
		private void RedioStudiedWord_Click(object sender, EventArgs e)
		{
			this.Words_CheckedChanged();
		}

		private void allword_Click(object sender, EventArgs e)
		{
			this.Words_CheckedChanged();
		}

		/// <summary>
		/// Pending bulk action: SelAll checks rows, CancelAll unchecks them.
		/// </summary>
		private enum SelOrCancel
		{
			SelAll,
			CancelAll
		}

		/// <summary>
		/// Which radio tab is active; only Words_CheckedChanged reads it.
		/// </summary>
		private enum TabState
		{
			AllWord,
			StudiedWord
		}
	}
}
