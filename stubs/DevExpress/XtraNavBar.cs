// Stand-in for DevExpress.XtraNavBar (the side bar of groups and item links), painted on a scrollable panel.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraNavBar
{
	public enum NavBarViewKind { Default, NavigationPane }

	public class NavPaneOptions
	{
		public int ExpandedWidth { get; set; }
		public bool ShowExpandButton { get; set; }
		public bool ShowOverflowButton { get; set; }
		public bool ShowOverflowPanel { get; set; }
		public bool ShowSplitter { get; set; }
	}

	public delegate void NavBarGroupEventHandler(object sender, NavBarGroupEventArgs e);

	public class NavBarGroupEventArgs : EventArgs
	{
		public NavBarGroupEventArgs(NavBarGroup group) { Group = group; }

		public NavBarGroup Group { get; private set; }
	}

	public delegate void NavBarLinkEventHandler(object sender, NavBarLinkEventArgs e);

	public class NavBarLinkEventArgs : EventArgs
	{
		public NavBarLinkEventArgs(NavBarItemLink link) { Link = link; }

		public NavBarItemLink Link { get; private set; }
	}

	public class NavBarItem : Component
	{
		internal event EventHandler Změněno;
		string caption = "";
		int smallImageIndex = -1;
		bool enabled = true;

		public string Caption { get { return caption; } set { caption = value; OnZměněno(); } }
		public object Tag { get; set; }
		public int SmallImageIndex { get { return smallImageIndex; } set { smallImageIndex = value; OnZměněno(); } }
		public bool Enabled { get { return enabled; } set { enabled = value; OnZměněno(); } }

		void OnZměněno() { if (Změněno != null) Změněno(this, EventArgs.Empty); }
	}

	/// <summary>The appearance of an item in a group.</summary>
	public class NavBarItemLink
	{
		public NavBarItemLink(NavBarItem item) { Item = item; }

		public NavBarItem Item { get; private set; }
	}

	public class NavBarItemLinkCollection : ZměnovaKolekce<NavBarItemLink>
	{
	}

	public class NavBarGroup : Component
	{
		internal event EventHandler Změněno;
		readonly NavBarItemLinkCollection itemLinks = new NavBarItemLinkCollection();
		string caption = "";
		bool visible = true, expanded;

		/// <summary>The side bar whose Groups hold this group.</summary>
		internal NavBarControl Vlastník;

		public NavBarGroup()
		{
			SelectedLinkIndex = -1;
			itemLinks.Změněno += delegate { OnZměněno(); };
		}

		public string Caption { get { return caption; } set { caption = value; OnZměněno(); } }
		public bool Visible { get { return visible; } set { visible = value; OnZměněno(); } }
		public NavBarItemLinkCollection ItemLinks { get { return itemLinks; } }

		/// <summary>Index of the link last clicked in this group, -1 if none.</summary>
		public int SelectedLinkIndex { get; internal set; }

		/// <summary>Expanding the group raises its side bar's GroupExpanded.</summary>
		public bool Expanded
		{
			get { return expanded; }
			set
			{
				if (expanded == value) return;
				expanded = value;
				OnZměněno();
				if (value && Vlastník != null) Vlastník.OnGroupExpanded(this);
			}
		}

		void OnZměněno() { if (Změněno != null) Změněno(this, EventArgs.Empty); }
	}

	public class NavBarGroupCollection : ZměnovaKolekce<NavBarGroup>
	{
	}

	/// <summary>
	/// Side bar: a header per visible group, under it the links of the group when it is expanded or active.
	/// A click on a header activates and expands the group, a click on an enabled link selects it and raises LinkClicked.
	/// </summary>
	public class NavBarControl : Panel, ISupportInitialize
	{
		readonly NavBarGroupCollection groups = new NavBarGroupCollection();
		readonly NavPaneOptions optionsNavPane = new NavPaneOptions();
		NavBarGroup activeGroup;

		/// <summary>Painted areas (without scrolling), with the group and, for a link row, the link.</summary>
		readonly List<Oblast> oblasti = new List<Oblast>();
		readonly HashSet<NavBarGroup> sledovanéSkupiny = new HashSet<NavBarGroup>();
		readonly HashSet<NavBarItem> sledovanéPoložky = new HashSet<NavBarItem>();
		Oblast horká;

		class Oblast
		{
			public Rectangle Obdélník;
			public NavBarGroup Skupina;
			public NavBarItemLink Odkaz;
		}

		public NavBarControl()
		{
			AutoScroll = true;
			DoubleBuffered = true;
			ResizeRedraw = true;
			BackColor = SystemColors.Window;
			groups.Změněno += delegate { Rozlož(); };
		}

		public event NavBarGroupEventHandler GroupExpanded;
		public event NavBarGroupEventHandler ActiveGroupChanged;
		public event NavBarLinkEventHandler LinkClicked;

		public NavBarGroupCollection Groups { get { return groups; } }
		public NavPaneOptions OptionsNavPane { get { return optionsNavPane; } }
		/// <summary>
		/// PaintStyleKind, OptionsNavPane, ContentButtonHint and LargeImages are only stored, so
		/// every setting draws the same plain list of headers and links, unlike DevExpress, which
		/// changes the view and its panes by them.
		/// </summary>
		public NavBarViewKind PaintStyleKind { get; set; }
		public string ContentButtonHint { get; set; }
		public object LargeImages { get; set; }

		object smallImages;
		public object SmallImages { get { return smallImages; } set { smallImages = value; Invalidate(); } }

		/// <summary>The active group; while none is set, the first visible group.</summary>
		public NavBarGroup ActiveGroup
		{
			get
			{
				if (activeGroup != null && groups.Contains(activeGroup)) return activeGroup;
				foreach (NavBarGroup g in groups) if (g.Visible) return g;
				return null;
			}
			set
			{
				if (value == ActiveGroup) { activeGroup = value; return; }
				activeGroup = value;
				Rozlož();
				if (ActiveGroupChanged != null) ActiveGroupChanged(this, new NavBarGroupEventArgs(value));
			}
		}

		public void BeginInit() { }
		public void EndInit() { Rozlož(); }

		public override void Refresh()
		{
			Rozlož();
			base.Refresh();
		}

		internal void OnGroupExpanded(NavBarGroup skupina)
		{
			if (GroupExpanded != null) GroupExpanded(this, new NavBarGroupEventArgs(skupina));
		}

		int VýškaZáhlaví { get { return Font.Height + 12; } }
		int VýškaOdkazu { get { return Math.Max(20, Font.Height + 8); } }

		/// <summary>Computes the areas of headers and links and follows the groups and items for changes.</summary>
		void Rozlož()
		{
			foreach (NavBarGroup g in sledovanéSkupiny) g.Změněno -= Skupina_Změněno;
			foreach (NavBarItem i in sledovanéPoložky) i.Změněno -= Položka_Změněno;
			sledovanéSkupiny.Clear();
			sledovanéPoložky.Clear();
			oblasti.Clear();
			horká = null;

			NavBarGroup aktivní = ActiveGroup;
			int y = 0;
			foreach (NavBarGroup g in groups)
			{
				g.Vlastník = this;
				if (sledovanéSkupiny.Add(g)) g.Změněno += Skupina_Změněno;
				if (!g.Visible) continue;
				oblasti.Add(new Oblast { Obdélník = new Rectangle(0, y, 0, VýškaZáhlaví), Skupina = g });
				y += VýškaZáhlaví + 1;
				if (!g.Expanded && g != aktivní) continue;
				y += 2;
				foreach (NavBarItemLink odkaz in g.ItemLinks)
				{
					if (odkaz.Item == null) continue;
					if (sledovanéPoložky.Add(odkaz.Item)) odkaz.Item.Změněno += Položka_Změněno;
					oblasti.Add(new Oblast { Obdélník = new Rectangle(0, y, 0, VýškaOdkazu), Skupina = g, Odkaz = odkaz });
					y += VýškaOdkazu;
				}
				y += 4;
			}
			AutoScrollMinSize = new Size(0, y);
			Invalidate();
		}

		void Skupina_Změněno(object sender, EventArgs e) { Rozlož(); }
		void Položka_Změněno(object sender, EventArgs e) { Invalidate(); }

		Rectangle NaObrazovce(Oblast o)
		{
			Rectangle r = o.Obdélník;
			r.Width = ClientSize.Width;
			r.Offset(AutoScrollPosition);
			return r;
		}

		Oblast Najdi(Point bod)
		{
			foreach (Oblast o in oblasti)
			{
				if (NaObrazovce(o).Contains(bod)) return o;
			}
			return null;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			NavBarGroup aktivní = ActiveGroup;
			// Only an ImageList gives icons here, so any other image source such as a DevExpress
			// ImageCollection draws no icons, unlike the real control, which accepts both.
			ImageList obrázky = smallImages as ImageList;
			using (Font tučné = new Font(Font, FontStyle.Bold))
			using (Font podtržené = new Font(Font, FontStyle.Underline))
			{
				foreach (Oblast o in oblasti)
				{
					Rectangle r = NaObrazovce(o);
					if (!r.IntersectsWith(e.ClipRectangle)) continue;
					if (o.Odkaz == null)
					{
						Color pozadí = o.Skupina == aktivní ? SystemColors.ActiveCaption : SystemColors.ControlDark;
						Color text = o.Skupina == aktivní ? SystemColors.ActiveCaptionText : SystemColors.ControlText;
						using (Brush b = new SolidBrush(o == horká ? ControlPaint.Light(pozadí) : pozadí)) e.Graphics.FillRectangle(b, r);
						Rectangle textový = new Rectangle(r.X + 8, r.Y, r.Width - 24, r.Height);
						TextRenderer.DrawText(e.Graphics, o.Skupina.Caption, tučné, textový, text,
							TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
						string značka = o.Skupina.Expanded || o.Skupina == aktivní ? "\u25B4" : "\u25BE";
						TextRenderer.DrawText(e.Graphics, značka, Font, new Rectangle(r.Right - 18, r.Y, 16, r.Height), text,
							TextFormatFlags.VerticalCenter | TextFormatFlags.HorizontalCenter);
						continue;
					}

					NavBarItem položka = o.Odkaz.Item;
					if (o.Skupina.SelectedLinkIndex >= 0 && o.Skupina.SelectedLinkIndex < o.Skupina.ItemLinks.Count
						&& o.Skupina.ItemLinks[o.Skupina.SelectedLinkIndex] == o.Odkaz)
					{
						using (Brush b = new SolidBrush(SystemColors.GradientInactiveCaption)) e.Graphics.FillRectangle(b, r);
					}
					if (obrázky != null && položka.SmallImageIndex >= 0 && položka.SmallImageIndex < obrázky.Images.Count)
					{
						Image obrázek = obrázky.Images[položka.SmallImageIndex];
						Point kde = new Point(r.X + 10, r.Y + (r.Height - obrázky.ImageSize.Height) / 2);
						if (položka.Enabled) e.Graphics.DrawImage(obrázek, new Rectangle(kde, obrázky.ImageSize));
						else ControlPaint.DrawImageDisabled(e.Graphics, obrázek, kde.X, kde.Y, BackColor);
					}
					Color barva = !položka.Enabled ? SystemColors.GrayText : SystemColors.HotTrack;
					Font písmo = o == horká && položka.Enabled ? podtržené : Font;
					Rectangle text2 = new Rectangle(r.X + 32, r.Y, r.Width - 34, r.Height);
					TextRenderer.DrawText(e.Graphics, položka.Caption, písmo, text2, barva,
						TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
				}
			}
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			Oblast o = Najdi(e.Location);
			if (o != null && o.Odkaz != null && !o.Odkaz.Item.Enabled) o = null;
			if (o == horká) return;
			horká = o;
			Cursor = o == null ? Cursors.Default : Cursors.Hand;
			Invalidate();
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave(e);
			if (horká == null) return;
			horká = null;
			Cursor = Cursors.Default;
			Invalidate();
		}

		protected override void OnMouseClick(MouseEventArgs e)
		{
			base.OnMouseClick(e);
			if (e.Button != MouseButtons.Left) return;
			Oblast o = Najdi(e.Location);
			if (o == null) return;
			if (o.Odkaz == null)
			{
				ActiveGroup = o.Skupina;
				// A header click only ever expands its group, so a group is never collapsed by
				// clicking, whereas in the default DevExpress explorer view a click on the header
				// toggles the group open and closed.
				o.Skupina.Expanded = true;
				return;
			}
			if (!o.Odkaz.Item.Enabled) return;
			if (o.Skupina != ActiveGroup) ActiveGroup = o.Skupina;
			o.Skupina.SelectedLinkIndex = o.Skupina.ItemLinks.IndexOf(o.Odkaz);
			Invalidate();
			if (LinkClicked != null) LinkClicked(this, new NavBarLinkEventArgs(o.Odkaz));
		}
	}
}
