/*
 * A fixed-size game tile: an icon above a title on an 80×100 background panel, plus a small delete
 * button in the top-right corner that shows only while the pointer is over the tile. Appearance
 * values are held in plain fields, copied into the child controls once in GameButton_Load, and the
 * colours are read again by the mouse handlers on every hover, press and leave. FixUI places the
 * children by hand on load and on each resize. Clicks are passed out through ButtonClicked for the
 * tile and DeleteClicked for the delete button.
 */
using DSkin;
using DSkin.DirectUI;
using ZennoTor.Properties;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;

namespace ZennoTor.Controls
{

	/// <summary>
	/// Child controls are built in InitializeComponent, and the constructor hooks the mouse and
	/// size events only after that.
	/// </summary>
	public class GameButton : DuiButton
	{
		public delegate void DeleteClickHandler(object sender, EventArgs e);

		public delegate void MouseClickHandler(object sender, EventArgs e);

		/// <summary>
		/// Backing delegate for DeleteClicked, changed only through the lock-free add and remove
		/// accessors below.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DeleteClickHandler _DeleteClicked;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private MouseClickHandler _ButtonClicked;

		/// <summary>
		/// Read once in the constructor while it still holds Padding(0), so assigning ButtonMargin
		/// later changes only this field, not Margin.
		/// </summary>
		private Padding _ButtonMargin = new Padding(0);

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _GameId;

		private bool _Enabled = true;

		private string _Title = string.Empty;

		private Color _TitleNomalColor = Color.FromArgb(230, 230, 230);

		private Color _TitleHoverColor = Color.FromArgb(255, 255, 255);

		private Color _TitlePressColor = Color.FromArgb(245, 245, 245);

		private Font _TitleFont = new Font("宋体", 9f);

		/// <summary>
		/// Null until set; the Icon getter fills it with the default resource on first read.
		/// </summary>
		private Image _Icon;

		private PictureBoxSizeMode _IconSizeMode = PictureBoxSizeMode.Zoom;

		private Color _BgHoverColor = Color.Transparent;

		private Color _BgLeaveColor = Color.Transparent;

		private Color _BgPressColor = Color.Transparent;

		private bool _EnableDeleteButton = true;

		private IContainer components;

		private DuiButton btnDelete;

		private DuiBaseControl panelBG;

		private DuiLabel labTitle;

		private DuiPictureBox picIcon;

		/// <summary>
		/// Add and remove copy the current delegate, build a combined or reduced one, and swap it
		/// in with CompareExchange, retrying whenever another thread changed the field in between,
		/// so no subscription is lost.
		/// </summary>
		public event DeleteClickHandler DeleteClicked
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			add
			{
				DeleteClickHandler deleteClickHandler = _DeleteClicked;
				DeleteClickHandler deleteClickHandler2;
				do
				{
					deleteClickHandler2 = deleteClickHandler;
					DeleteClickHandler value2 = (DeleteClickHandler)(object)Delegate.Combine((Delegate)(object)deleteClickHandler2, (Delegate)(object)value);
					// CompareExchange returns the value it found; if that differs from the
					// snapshot the loop runs again with the newer list.
					deleteClickHandler = Interlocked.CompareExchange(ref _DeleteClicked, value2, deleteClickHandler2);
				}
				while (deleteClickHandler != deleteClickHandler2);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			remove
			{
				DeleteClickHandler deleteClickHandler = _DeleteClicked;
				DeleteClickHandler deleteClickHandler2;
				do
				{
					deleteClickHandler2 = deleteClickHandler;
					DeleteClickHandler value2 = (DeleteClickHandler)(object)Delegate.Remove((Delegate)(object)deleteClickHandler2, (Delegate)(object)value);
					deleteClickHandler = Interlocked.CompareExchange(ref _DeleteClicked, value2, deleteClickHandler2);
				}
				while (deleteClickHandler != deleteClickHandler2);
			}
		}

		/// <summary>
		/// Same compare-and-swap pattern as DeleteClicked, over _ButtonClicked.
		/// </summary>
		public event MouseClickHandler ButtonClicked
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			add
			{
				MouseClickHandler mouseClickHandler = _ButtonClicked;
				MouseClickHandler mouseClickHandler2;
				do
				{
					mouseClickHandler2 = mouseClickHandler;
					MouseClickHandler value2 = (MouseClickHandler)(object)Delegate.Combine((Delegate)(object)mouseClickHandler2, (Delegate)(object)value);
					mouseClickHandler = Interlocked.CompareExchange(ref _ButtonClicked, value2, mouseClickHandler2);
				}
				while (mouseClickHandler != mouseClickHandler2);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			remove
			{
				MouseClickHandler mouseClickHandler = _ButtonClicked;
				MouseClickHandler mouseClickHandler2;
				do
				{
					mouseClickHandler2 = mouseClickHandler;
					MouseClickHandler value2 = (MouseClickHandler)(object)Delegate.Remove((Delegate)(object)mouseClickHandler2, (Delegate)(object)value);
					mouseClickHandler = Interlocked.CompareExchange(ref _ButtonClicked, value2, mouseClickHandler2);
				}
				while (mouseClickHandler != mouseClickHandler2);
			}
		}

		public Padding ButtonMargin
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _ButtonMargin;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_ButtonMargin = value;
			}
		}

		public string GameId
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _GameId;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_GameId = value;
			}
		}

		/// <summary>
		/// Changes only the icon image; titles and clicks are untouched.
		/// </summary>
		public bool Enabled
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _Enabled;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				if (!value)
				{
					// Greys whatever picIcon is showing at that moment, not the stored _Icon.
					picIcon.Image = ImageEffects.SingleColor(picIcon.Image);
				}
				else
				{
					// Restores _Icon directly rather than through the getter, so a never-set icon
					// leaves picIcon with a null image.
					picIcon.Image = _Icon;
				}
				_Enabled = value;
			}
		}

		/// <summary>
		/// Title, TitleFont and IconSizeMode are pushed into the child controls only in
		/// GameButton_Load, so later assignments don't refresh them.
		/// </summary>
		public string Title
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _Title;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_Title = value;
			}
		}

		public Color TitleNomalColor
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _TitleNomalColor;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_TitleNomalColor = value;
			}
		}

		public Color TitleHoverColor
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _TitleHoverColor;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_TitleHoverColor = value;
			}
		}

		public Color TitlePressColor
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _TitlePressColor;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_TitlePressColor = value;
			}
		}

		public Font TitleFont
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _TitleFont;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_TitleFont = value;
			}
		}

		/// <summary>
		/// Reads never return null: the first read stores the default 48-pixel game image in _Icon.
		/// </summary>
		public Image Icon
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (_Icon == null)
				{
					_Icon = Resources.game_default_48;
				}
				// A disabled tile gets a new single-colour copy on each read, leaving _Icon in
				// colour.
				if (!Enabled)
				{
					return ImageEffects.SingleColor(_Icon);
				}
				return _Icon;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				// The image update is queued with BeginInvoke on picIcon, so it runs later on that
				// control's thread and reads Icon then, picking up the Enabled state at that time.
				_Icon = value;
				((DuiBaseControl)picIcon).BeginInvoke((MethodInvoker)delegate
				{
					picIcon.Image = Icon;
				});
			}
		}

		public PictureBoxSizeMode IconSizeMode
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _IconSizeMode;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_IconSizeMode = value;
			}
		}

		public Color BgHoverColor
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _BgHoverColor;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_BgHoverColor = value;
			}
		}

		public Color BgLeaveColor
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _BgLeaveColor;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_BgLeaveColor = value;
			}
		}

		public Color BgPressColor
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _BgPressColor;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_BgPressColor = value;
			}
		}

		public bool EnableDeleteButton
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _EnableDeleteButton;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_EnableDeleteButton = value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public GameButton()
		{
			components = null;
			// Must come first, since the handlers hooked below refer to btnDelete and the other
			// children it creates.
			InitializeComponent();
			((DuiBaseControl)this).Margin = ButtonMargin;
			((DuiBaseControl)this).MouseEnter += PanelBG_MouseEnter;
			((DuiBaseControl)this).MouseLeave += PanelBG_MouseLeave;
			((DuiBaseControl)this).MouseDown += PanelBG_MouseDown;
			((DuiBaseControl)this).MouseUp += PanelBG_MouseUp;
			((DuiBaseControl)this).MouseClick += GameButton_MouseClick;
			((DuiBaseControl)btnDelete).MouseClick += BtnDelete_MouseClick;
			((DuiBaseControl)this).SizeChanged += GameButton_SizeChanged;
		}

		/// <summary>
		/// Passes the original sender through, unlike the delete handler, which always reports this
		/// tile.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void GameButton_MouseClick(object sender, DuiMouseEventArgs e)
		{
			_ButtonClicked?.Invoke(sender, e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void BtnDelete_MouseClick(object sender, DuiMouseEventArgs e)
		{
			_DeleteClicked?.Invoke(this, e);
		}

		/// <summary>
		/// After a press the pointer is still over the tile, so the hover colours come back rather
		/// than the normal ones.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void PanelBG_MouseUp(object sender, DuiMouseEventArgs e)
		{
			panelBG.BackColor = BgHoverColor;
			((DuiBaseControl)labTitle).ForeColor = TitleHoverColor;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void PanelBG_MouseDown(object sender, DuiMouseEventArgs e)
		{
			panelBG.BackColor = BgPressColor;
			((DuiBaseControl)labTitle).ForeColor = TitlePressColor;
		}

		/// <summary>
		/// Undoes MouseEnter: hides the delete button, drops the background image and returns to
		/// the leave and normal colours.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void PanelBG_MouseLeave(object sender, EventArgs e)
		{
			((DuiBaseControl)btnDelete).Visible = false;
			panelBG.BackColor = BgLeaveColor;
			((DuiBaseControl)panelBG).BackgroundImage = null;
			((DuiBaseControl)labTitle).ForeColor = TitleNomalColor;
		}

		/// <summary>
		/// The delete button appears on hover only when EnableDeleteButton is true.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void PanelBG_MouseEnter(object sender, MouseEventArgs e)
		{
			((DuiBaseControl)btnDelete).Visible = EnableDeleteButton;
			panelBG.BackColor = BgHoverColor;
			((DuiBaseControl)panelBG).BackgroundImage = Resources.game_btn_bg_80_100;
			((DuiBaseControl)labTitle).ForeColor = TitleHoverColor;
		}

		/// <summary>
		/// Runs once on Load and copies the stored appearance values into the child controls; it
		/// ends with FixUI so the first layout matches later resizes.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void GameButton_Load(object sender, EventArgs e)
		{
			((DuiBaseControl)btnDelete).Visible = false;
			((DuiBaseControl)btnDelete).ToolTip = "离开此游戏（不会删除游戏本身）";
			((DuiBaseControl)btnDelete).MouseEventBubble = false;
			picIcon.SizeMode = IconSizeMode;
			// Goes through the getter, so a missing icon becomes the default image and a disabled
			// tile shows the greyed copy.
			picIcon.Image = Icon;
			((DuiBaseControl)labTitle).Text = Title;
			((DuiBaseControl)labTitle).ForeColor = TitleNomalColor;
			((DuiBaseControl)labTitle).Font = TitleFont;
			FixUI();
		}

		/// <summary>
		/// Hooked in the constructor after InitializeComponent, so the Size set there does not
		/// reach this handler; the first layout comes from Load.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void GameButton_SizeChanged(object sender, EventArgs e)
		{
			FixUI();
		}

		/// <summary>
		/// Centres the 80-pixel panel horizontally and lays out the rest inside it. At the default
		/// width of 88: panel Left = (88 − 80) / 2 = 4, icon Left = (80 − 48) / 2 = 16, title Top =
		/// 13 + 48 = 61 with height 100 − 61 = 39, and delete button Left = 4 + 80 − 13 = 71. A
		/// tile narrower than 80 gives a negative panel Left, e.g. width 60 → −10.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void FixUI()
		{
			((DuiBaseControl)panelBG).Width = 80;
			((DuiBaseControl)panelBG).Height = 100;
			((DuiBaseControl)panelBG).Top = 5;
			((DuiBaseControl)panelBG).Left = (((DuiBaseControl)this).Width - panelBG.Width) / 2;
			((DuiBaseControl)picIcon).Width = 48;
			((DuiBaseControl)picIcon).Height = 48;
			((DuiBaseControl)picIcon).Top = 13;
			((DuiBaseControl)picIcon).Left = (panelBG.Width - ((DuiBaseControl)picIcon).Width) / 2;
			((DuiBaseControl)labTitle).Top = ((DuiBaseControl)picIcon).Top + ((DuiBaseControl)picIcon).Height;
			((DuiBaseControl)labTitle).Left = 0;
			((DuiBaseControl)labTitle).Width = panelBG.Width;
			((DuiBaseControl)labTitle).Height = panelBG.Height - ((DuiBaseControl)labTitle).Top;
			((DuiBaseControl)btnDelete).Top = 0;
			((DuiBaseControl)btnDelete).Left = ((DuiBaseControl)panelBG).Left + ((DuiBaseControl)panelBG).Width - 13;
		}

		/// <summary>
		/// Does nothing for a null, empty or missing path, keeping the current icon.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void LoadIcon(string fileName)
		{
			if (!string.IsNullOrEmpty(fileName) && File.Exists(fileName))
			{
				// Any failure from Image.FromFile, such as an unreadable or non-image file, is
				// swallowed and the previous icon stays. Image.FromFile keeps the file locked for
				// as long as the image is alive.
				try
				{
					Icon = Image.FromFile(fileName);
					// Reads back through the getter, so a disabled tile shows the greyed copy here
					// and again when the queued BeginInvoke runs.
					picIcon.Image = Icon;
				}
				catch (Exception)
				{
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
		{
			// Disposes the container only on an explicit Dispose call, not from a finalizer, and
			// only when one exists.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The positions set here for the panel, icon and title are overwritten by FixUI once Load
		/// fires, so layout changes belong in FixUI. The tile itself is 88×111, and the Load
		/// handler that applies the stored appearance is attached at the end.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void InitializeComponent()
		{
			btnDelete = new DuiButton();
			panelBG = new DuiBaseControl();
			picIcon = new DuiPictureBox();
			labTitle = new DuiLabel();
			panelBG.SuspendLayout();
			((DuiBaseControl)this).SuspendLayout();
			((DuiBaseControl)btnDelete).Anchor = AnchorStyles.Top | AnchorStyles.Right;
			((DuiBaseControl)btnDelete).BackgroundImageLayout = ImageLayout.Zoom;
			((DuiButton)btnDelete).BaseColor = Color.Transparent;
			((DuiButton)btnDelete).ButtonBorderWidth = 0;
			((DuiBaseControl)btnDelete).Cursor = Cursors.Hand;
			((DuiBaseControl)btnDelete).Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			((DuiButton)btnDelete).HoverColor = Color.Empty;
			((DuiButton)btnDelete).HoverImage = Resources.close_hover_18;
			((DuiButton)btnDelete).IsPureColor = true;
			((DuiBaseControl)btnDelete).Location = new Point(68, 7);
			((DuiBaseControl)btnDelete).Name = "btnDelete";
			((DuiButton)btnDelete).NormalImage = Resources.close_nomal_18;
			((DuiButton)btnDelete).PressColor = Color.Empty;
			((DuiButton)btnDelete).PressedImage = Resources.close_press_18;
			((DuiBaseControl)btnDelete).ShowBorder = false;
			((DuiButton)btnDelete).ShowButtonBorder = false;
			((DuiBaseControl)btnDelete).Size = new Size(18, 18);
			((DuiBaseControl)btnDelete).TabIndex = 1;
			((DuiLabel)btnDelete).TextAlign = ContentAlignment.MiddleCenter;
			((DuiBaseControl)panelBG).AutoSize = false;
			panelBG.Borders.AllColor = Color.Transparent;
			panelBG.Borders.BottomColor = Color.Transparent;
			panelBG.Borders.LeftColor = Color.Transparent;
			panelBG.Borders.RightColor = Color.Transparent;
			panelBG.Borders.TopColor = Color.Transparent;
			((DuiBaseControl)panelBG).Controls.Add(picIcon);
			((DuiBaseControl)panelBG).Controls.Add(labTitle);
			((DuiBaseControl)panelBG).Cursor = Cursors.Hand;
			((DuiBaseControl)panelBG).Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			((DuiBaseControl)panelBG).Location = new Point(1, 10);
			((DuiBaseControl)panelBG).Name = "panelBG";
			((DuiBaseControl)panelBG).Size = new Size(80, 100);
			((DuiBaseControl)picIcon).AutoSize = false;
			((DuiBaseControl)picIcon).Cursor = Cursors.Hand;
			((DuiBaseControl)picIcon).Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			picIcon.Image = Resources.game_default_48;
			picIcon.Images = new Image[1]
			{
				Resources.game_default_48
			};
			((DuiBaseControl)picIcon).Location = new Point(18, 15);
			((DuiBaseControl)picIcon).Name = "picIcon";
			((DuiBaseControl)picIcon).Size = new Size(48, 48);
			picIcon.SizeMode = PictureBoxSizeMode.Zoom;
			((DuiBaseControl)labTitle).Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			labTitle.AutoEllipsis = true;
			((DuiBaseControl)labTitle).Cursor = Cursors.Hand;
			((DuiBaseControl)labTitle).Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			((DuiBaseControl)labTitle).Location = new Point(0, 66);
			((DuiBaseControl)labTitle).Name = "labTitle";
			((DuiBaseControl)labTitle).Size = new Size(81, 33);
			((DuiBaseControl)labTitle).TabIndex = 1;
			((DuiBaseControl)labTitle).Text = "游戏名称";
			labTitle.TextAlign = ContentAlignment.MiddleCenter;
			((DuiButton)this).BaseColor = Color.Transparent;
			ButtonBorderColor = Color.Transparent;
			Controls.Add(panelBG);
			Controls.Add(btnDelete);
			IsDrawText = false;
			IsPureColor = true;
			((DuiBaseControl)this).ShowBorder = false;
			((DuiButton)this).ShowButtonBorder = false;
			Size = new Size(88, 111);
			Load += GameButton_Load;
			panelBG.ResumeLayout();
			((DuiBaseControl)this).ResumeLayout();
		}
	}
}
