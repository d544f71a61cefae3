/*
 * Shows a modal, always-on-top message dialog and returns which button the user pressed. A static
 * Show call builds a MsgBox, fills Title, Msg, Detial and Buttons, then runs ShowDialog. The Load
 * handler copies those values onto the form, labels and tags up to three buttons for the chosen
 * MessageBoxButtons set, and sizes the window to fit the message. Each button click stores its tag
 * in the DialogResult property and closes the form, and Show reads that property after disposal. A
 * non-empty Detial enables a title-bar button that opens the detail text in a second dialog.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace ZennoTor.Forms
{
  public partial class MsgBox : BaseForm
  {
    public string Title { get; set; }
    public string Msg { get; set; }
    /// <summary>
    /// Text shown in a nested dialog by the Detail title-bar button; null or empty hides that
    /// button.
    /// </summary>
    public string Detial { get; set; }
    public MessageBoxButtons Buttons { get; set; } = MessageBoxButtons.OK;
    /// <summary>
    /// This hides Form.DialogResult, so setting it does not end ShowDialog by itself. Btn_Click
    /// calls Close for that, and Show returns this value.
    /// </summary>
    public DialogResult DialogResult { get; set; }

    public static DialogResult Show(string msg)
    {
      // Uses the shared hint caption as the title and an empty detail, which hides the Detail
      // button.
      return Show(CommonStrings.Hints, msg, "");
    }

    public static DialogResult Show(string title, string msg)
    {
      return Show(title, msg, "");
    }

    public static DialogResult Show(string title, string msg, string detial)
    {
      return Show(title, msg, detial, MessageBoxButtons.OK);
    }
    public static DialogResult Show(string title, string msg, string detial, MessageBoxButtons btns)
    {
      MsgBox msgBox = new MsgBox();
      msgBox.BringToFront();
      msgBox.AllowExitWindow = true;
      msgBox.Title = title;
      msgBox.Msg = msg;
      msgBox.Buttons = btns;
      msgBox.Detial = detial;
      msgBox.TopMost = true;
      // Blocks until a button or the close box ends the dialog. Every property must be set before
      // this call because MsgBox_Load reads them.
      msgBox.ShowDialog();
      msgBox.Dispose();
      // Reads the auto-property after Dispose. If the dialog closed without a button click, it
      // still holds its default, None.
      return msgBox.DialogResult;
    }

    public MsgBox()
    {
      InitializeComponent();
      this.EnableAnimation = false;
      this.MoveMode = DSkin.Forms.MoveModes.Desktop;
      // Overrides the CenterParent start position set in InitializeComponent.
      this.StartPosition = FormStartPosition.CenterScreen;
      this.btn1.Click += Btn_Click;
      this.btn2.Click += Btn_Click;
      this.btn3.Click += Btn_Click;
    }

    private void Btn_Click(object sender, EventArgs e)
    {
      DSkin.Controls.DSkinButton btn = sender as DSkin.Controls.DSkinButton;
      // Tags are set only in MsgBox_Load; a button left untagged yields None.
      if (btn.Tag != null)
        this.DialogResult = (DialogResult)btn.Tag;
      else
        DialogResult = DialogResult.None;
      Close();
    }

    private void MsgBox_Load(object sender, EventArgs e)
    {
      this.Text = Title;
      this.labMsg.Text = Msg;
      // SystemButtons[0] is the Detail button added in InitializeComponent.
      if (string.IsNullOrEmpty(Detial))
        this.SystemButtons[0].Visible = false;
      // btn1 sits rightmost, with btn2 and then btn3 to its left, so the first choice of each set
      // lands on the right. Any value without a case keeps the designer texts and null tags, so
      // every button returns None. AbortRetryIgnore sets no Enter or Esc button.
      switch (Buttons)
      {
        case MessageBoxButtons.AbortRetryIgnore:
          this.btn1.Text = CommonStrings.Retry;
          this.btn1.Tag = DialogResult.Retry;
          this.btn1.Visible = true;

          this.btn2.Text = CommonStrings.Abort;
          this.btn2.Tag = DialogResult.Abort;
          this.btn2.Visible = true;

          this.btn3.Text = CommonStrings.Ignore;
          this.btn3.Tag = DialogResult.Ignore;
          this.btn3.Visible = true;
          break;
        case MessageBoxButtons.OK:
          this.btn1.Text = CommonStrings.OK;
          this.btn1.Tag = DialogResult.OK;
          this.btn1.Visible = true;
          this.btn2.Visible = false;
          this.btn2.Tag = null;
          this.btn3.Visible = false;
          this.btn3.Tag = null;
          this.AcceptButton = this.btn1;
          break;
        case MessageBoxButtons.OKCancel:
          this.btn1.Text = CommonStrings.OK;
          this.btn1.Tag = DialogResult.OK;
          this.btn1.Visible = true;
          this.btn2.Text = CommonStrings.Cancel;
          this.btn2.Tag = DialogResult.Cancel;
          this.btn2.Visible = true;
          this.btn3.Visible = false;
          this.btn3.Tag = null;
          this.AcceptButton = this.btn1;
          this.CancelButton = this.btn2;
          break;
        case MessageBoxButtons.RetryCancel:
          this.btn1.Text = CommonStrings.Retry;
          this.btn1.Tag = DialogResult.Retry;
          this.btn1.Visible = true;
          this.btn2.Text = CommonStrings.Cancel;
          this.btn2.Tag = DialogResult.Cancel;
          this.btn2.Visible = true;
          this.btn3.Visible = false;
          this.btn3.Tag = null;
          this.AcceptButton = this.btn1;
          this.CancelButton = this.btn2;
          break;
        case MessageBoxButtons.YesNo:
          this.btn1.Text = CommonStrings.Yes;
          this.btn1.Tag = DialogResult.Yes;
          this.btn1.Visible = true;
          this.btn2.Text = CommonStrings.No;
          this.btn2.Tag = DialogResult.No;
          this.btn2.Visible = true;
          this.btn3.Visible = false;
          this.btn3.Tag = null;
          this.AcceptButton = this.btn1;
          this.CancelButton = this.btn2;
          break;
        case MessageBoxButtons.YesNoCancel:
          this.btn1.Text = CommonStrings.Yes;
          this.btn1.Tag = DialogResult.Yes;
          this.btn1.Visible = true;

          this.btn2.Text = CommonStrings.No;
          this.btn2.Tag = DialogResult.No;
          this.btn2.Visible = true;

          this.btn3.Text = CommonStrings.Cancel;
          this.btn3.Tag = DialogResult.Cancel;
          this.btn3.Visible = true;

          this.AcceptButton = this.btn1;
          this.CancelButton = this.btn3;
          break;
      }
      // Runs last so the label text is in place before it is measured.
      this.ResizeForm();
    }

    private void MsgBox_Paint(object sender, PaintEventArgs e)
    {
    }


    /// <summary>
    /// 计算字符串显示成单行或多行后的大小
    /// </summary>
    /// <param name="g">Graphics对象</param>
    /// <param name="msg">字符串</param>
    /// <param name="font">显示字符串的控件的字体</param>
    /// <param name="width">显示字符串的控件的宽度</param>
    /// <param name="height">显示字符串的控件的高度</param>
    /// <returns>若能显示为单行，返回单行的大小；否则返回按行数累计高度后的大小</returns>
    private Size CalcStringSize(Graphics g, string msg, Font font, int width, int height)
    {
      if (string.IsNullOrEmpty(msg))
        msg = "";
      // Measures the text as one unwrapped line; only the font decides this size, not the label
      // width.
      SizeF sizefL = g.MeasureString(msg, font);
      float sW = sizefL.Width;
      float sH = sizefL.Height;
      if (sW <= width)//若显示为单行，返回单行
      {
        return new Size((int)sW, (int)sH);
      }
      else
      {
        // Counts wrapped lines from the single-line width. For a 1000 px string and a 400 px
        // width, 1000 % 400 = 200, so 2 + 1 = 3 lines of height. The returned width is the wrap
        // width, 400.
        float lastLineWidth = sW % width;
        int rtNum = 1;
        if (lastLineWidth == 0)//整除
        {
          rtNum = (int)sW / width;
        }
        else
        {
          rtNum = (int)sW / width;
          rtNum++;
        }
        // Each wrapped line is taken to be as tall as the single-line measurement.
        sH = sH * rtNum;
        return new Size(width, (int)sH);
      }
    }

    private string LanChange(string str)
    {
      // Round-trips the text through GB2312 to ASCII, so characters with no ASCII form come out as
      // the encoding's fallback character.
      Encoding ASCII = Encoding.GetEncoding("ASCII");
      Encoding GB2312 = Encoding.GetEncoding("GB2312");
      byte[] psBytes = GB2312.GetBytes(str);//convert gb2312 to bytes
      psBytes = Encoding.Convert(GB2312, ASCII, psBytes);//convert GB2312 to ASCII
      return ASCII.GetString(psBytes);
    }

    private void ResizeForm()
    {
      Graphics g = this.dSkinPanel1.CreateGraphics();
      // The width is capped at 641 px, so longer text wraps. For example, a 900 px message wraps
      // at 641: 900/641 = 1 full line plus a remainder line gives 2 lines, and the form becomes
      // 641 px plus the frame offset wide.
      int lbmsgWidth = (int)g.MeasureString(this.Msg, this.labMsg.Font).Width;
      if (lbmsgWidth > 641) lbmsgWidth = 641;
      Size strSize = CalcStringSize(g, this.Msg, this.labMsg.Font, lbmsgWidth, int.MaxValue);
      // The offsets are the space the form frame and the button panel take around the message
      // panel. The extra 5 px on the height is padding below the text.
      int widthOffset = this.Width - this.dSkinPanel1.Width;
      int heightOffset = this.Height - this.dSkinPanel1.Height + 5;
      this.Width = strSize.Width + widthOffset;
      this.Height = strSize.Height + heightOffset;
      this.labMsg.Width = strSize.Width;
      this.labMsg.Height = strSize.Height;
      // After the resize, a vertical scroll range above 100 px means the text still overflows, so
      // 25 px more height goes to both the label and the form.
      if (this.dSkinPanel1.VerticalScroll.Maximum > 100)
      {
        this.labMsg.Height = this.labMsg.Height + 25;
        this.Height = this.Height + 25;
      }
      // On horizontal overflow, the wrap width shrinks by the overflow plus 25 px and the size is
      // recomputed; the label width set above is left unchanged.
      if (this.dSkinPanel1.HorizontalScroll.Maximum > 100)
      {
        int wOffset = this.dSkinPanel1.HorizontalScroll.Maximum - this.dSkinPanel1.Width + 25;
        strSize = CalcStringSize(g, this.Msg, this.labMsg.Font, lbmsgWidth - wOffset, int.MaxValue);
        this.labMsg.Height = strSize.Height;
        this.Width = strSize.Width + widthOffset;
        this.Height = strSize.Height + heightOffset;
      }
      this.dSkinPanel1.HorizontalScroll.Visible = false;
      g.Dispose();
    }

    private void MsgBox_SystemButtonMouseClick(object sender, DSkin.Forms.SystemButtonMouseClickEventArgs e)
    {
      if (e.Button.Name == "Detail")
      {
        // Opens a second modal MsgBox with the hint title and the detail as its message, while
        // this dialog stays open beneath it.
        Show(this.Detial);
      }
    }
  }
}
