/*
 * Shows and edits, in a dockable PropertyGrid, the properties of the list row passed to Init: a
 * playlist file or a TnG overlay item. Init chooses a wrapper object from the row's list name and,
 * for overlay rows, from the item type the picture mixer reports, then sets it as the grid's
 * selected object. Each wrapper loads its values once, in its constructor through the virtual
 * LoadItem, and caches them in fields that the getters read. Setters send a change to the COM
 * object first and then update the cached field, refreshing the list that shows the value where
 * needed. Playout calls hold the main form's m_csSeeking lock because they select the seeking file
 * and then query or change it.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.IO;
using MGPLAYOUTLib;
using PICTUREMIXERLib;

namespace PlayoutStudio
{
    /// <summary>
    /// PropForm - dockable window for settings the properies of the items in Playlist or TnG
    /// </summary>
    public partial class PropForm : ToolBox
    {
        /// <summary>
        /// The grid that hosts the current wrapper object; it is created only by the MainForm
        /// constructor.
        /// </summary>
        PropertyGrid _propertyGrid;
        /// <summary>
        /// While true, Init ignores every call, so selection events raised during SwitchTextItem
        /// cannot replace the grid object partway through a change.
        /// </summary>
        public Boolean m_bFreezeInit;

        /// <summary>
        /// Builds only the designer layout, with no grid and no menu item.
        /// </summary>
        public PropForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The base constructor stores Main as m_fmMain; with a null Main no View menu entry is
        /// added, but the grid is still created.
        /// </summary>
        public PropForm(MainForm Main) : base(Main)
        {
            InitializeComponent();
            if (m_fmMain != null)
                m_MenuItem = (ToolStripMenuItem)m_fmMain.viewStripMenuItem.DropDownItems.Add(TabText, null, new EventHandler(m_MenuItem_Click));

            _propertyGrid = new PropertyGrid();
            // A bare CProp has no public properties, so the grid starts empty; Init uses the same
            // object to clear the grid.
            _propertyGrid.SelectedObject = new CProp(this);
            _propertyGrid.Dock = DockStyle.Fill;
            Controls.Add(_propertyGrid);
        }

        public void Init(ListViewItem Item)
        {
            // Selection changes raised during a font switch land here and return at once.
            if (m_bFreezeInit)
                return;
            if (Item == null) {
                _propertyGrid.SelectedObject = new CProp(this);
                return;
            }
            // Rows from the list named "listFiles" are playlist files; every other row is treated
            // as a TnG overlay item.
            if (Item.ListView.Name == "listFiles") {
                _propertyGrid.SelectedObject = new CFileProp(this, Item);
                return;
            }
            int nCookie;
            string sName;
            ITEM_TYPE it;
            // The overlay item is looked up by the row's index, so rows must be in the same order
            // as the mixer's items.
            CoPictureMixerClass obj = m_fmMain.GetTnGOverlay();
            obj.GetItemInfo2(Item.Index, out nCookie, out sName, out it);
            if (it == ITEM_TYPE.ITEM_TYPE_IMAGE) {
                _propertyGrid.SelectedObject = new CImageProp(this, Item);
                return;
            }
            // An item of any other type leaves the previous object in the grid.
            if (it == ITEM_TYPE.ITEM_TYPE_TEXT) {
                _propertyGrid.SelectedObject = new CTextProp(this, Item);
            }
        }

        /// <summary>
        /// Base wrapper: keeps the owning form and converts colours between System.Drawing.Color
        /// and the mixer's packed integers.
        /// </summary>
        private class CProp
        {
            protected PropForm m_fmProp;
            public CProp(PropForm Form)
            {
                m_fmProp = Form;
            }
            /// <summary>
            /// Packs R into the low byte, then G, B, and A into the top byte; for example R=0x11,
            /// G=0x22, B=0x33, A=0xFF gives 0xFF332211.
            /// </summary>
            protected int Color2Int(Color color)
            {
                int a = (color.R | (color.G << 8) | (color.B << 16) | (color.A << 24));
                return a;
            }
            /// <summary>
            /// Reverses Color2Int: FromArgb(0xFF332211) reads R=0x33 and B=0x11, so swapping R and
            /// B returns the original R=0x11, G=0x22, B=0x33 with A=0xFF.
            /// </summary>
            protected Color Int2Color(int Value)
            {
                Color source = Color.FromArgb(Value);
                return Color.FromArgb(source.A, source.B, source.G, source.R);
            }
        }
        /// <summary>
        /// Adds the list row and its index; the index stays -1 when no row is given.
        /// </summary>
        private class CLVIProp : CProp
        {
            protected ListViewItem m_Item;
            protected int m_nIndex = -1;
            public CLVIProp(PropForm Form, ListViewItem Item) : base(Form)
            {
                m_Item = Item;
                // LoadItem is virtual and runs here, before the derived constructor bodies but
                // after the derived field initialisers, so overrides see their initial field
                // values.
                LoadItem();
            }
            protected virtual bool LoadItem()
            {
                if (m_Item == null)
                    return false;
                m_nIndex = m_Item.Index;
                return true;
            }
        }
        /// <summary>
        /// Read-mostly view of a playlist file whose In and Out points can be edited.
        /// </summary>
        private class CFileProp : CLVIProp
        {
            private CoMGPlayoutClass m_obj;

            private string m_sFile = "";
            private long m_lStart;
            private long m_lStartTime;
            private long m_lStop;
            private long m_lDuration;
            private VID_PROPS m_vidPropsFile;
            private AUD_PROPS m_audPropsFile;

            public CFileProp(PropForm Form, ListViewItem Item) : base(Form, Item)
            {
            }
            /// <summary>
            /// Returns false on a null row or on any playout exception; the constructor ignores the
            /// result, so fields not yet read keep their defaults.
            /// </summary>
            protected override bool LoadItem()
            {
                if (m_Item == null)
                    return false;
                m_obj = m_fmProp.m_fmMain.GetPlayout();
                m_nIndex = m_Item.Index;
                try {
                    m_obj.GetFileName(m_nIndex, out m_sFile);
                    lock (m_fmProp.m_fmMain.m_csSeeking) {
                        // GetDuration and GetFileOutputProps take no index and report on the
                        // seeking file, so SetSeekingFile must come first, and the lock keeps
                        // other threads from changing the seeking file in between.
                        m_obj.SetSeekingFile(m_nIndex);
                        m_obj.GetDuration(out m_lDuration);
                        m_obj.GetInOut(m_nIndex, out m_lStart, out m_lStop);
                        m_obj.GetFileStartTime(m_nIndex, out m_lStartTime);
                        m_obj.GetFileOutputProps(out m_vidPropsFile, out m_audPropsFile);
                    }
                }
                catch (Exception) {
                    return false;
                }
                return true;
            }
            public string Name
            {
                get
                {
                    // Only the file-name part of the stored path is shown; FilePath gives the full
                    // path.
                    FileInfo fi = new FileInfo(m_sFile);
                    return fi.Name;
                }
            }
            public string FilePath
            {
                get { return m_sFile; }
            }
            [CategoryAttribute("Media")]
            public string Resolution
            {
                get { return m_vidPropsFile.nWidth.ToString() + "x" + m_vidPropsFile.nHeight.ToString(); }
            }
            [CategoryAttribute("Media")]
            public string Interlace
            {
                get 
                {
                    // A value of 1 or 2 names a field order; 0 and any other value show as
                    // progressive.
                    switch(m_vidPropsFile.nInterlace) {
                        case 1:
                            return "Top Field First (PAL)";
                        case 2:
                            return "Top Field Second (NTSC)";
                        default:
                            return "Progressive";
                    }
                }
            }
            [CategoryAttribute("Media")]
            public string Aspect
            {
                get
                {
                    string sRes = "";
                    // If either part of the aspect ratio is zero, the value shown is empty instead
                    // of a ratio like "0:9".
                    if (m_vidPropsFile.nAspectX != 0 && m_vidPropsFile.nAspectY != 0) {
                        sRes = m_vidPropsFile.nAspectX.ToString() + ":" + m_vidPropsFile.nAspectY.ToString();
                    }
                    return sRes;
                }
            }
            [CategoryAttribute("Media"), DisplayName("Frame-Rate")]
            public string Rate
            {
                // Formats to two decimals in the current culture, so a rate of 25 shows as
                // "25.00".
                get { return m_vidPropsFile.dblRate.ToString("N2"); }
            }
            [CategoryAttribute("Media")]
            public string Audio
            {
                get
                {
                    // A channel count of zero or less means no audio.
                    if (m_audPropsFile.nChannels <= 0)
                        return "No Audio";
                    // 48000 Hz, 2 channels and 16 bits give "48.00 KHz stereo 16 Bit"; any count
                    // above one is labelled stereo.
                    return (m_audPropsFile.nSamplesPerSec/1000.0).ToString("N2") + " KHz " + (m_audPropsFile.nChannels == 1 ? "mono " : "stereo ") + m_audPropsFile.nBitsPerSample + " Bit"; 
                }
            }

            #region Play settings
            //
            // Play settings
            //
            [CategoryAttribute("Play"), TypeConverterAttribute(typeof(RT_Conv))]
            public long Start
            {
                // The file start time and duration are read once at load and cannot be edited.
                get { return m_lStartTime; }
            }
            [CategoryAttribute("Play"), TypeConverterAttribute(typeof(RT_Conv))]
            public long Duration
            {
                get { return m_lDuration; }
            }
            [CategoryAttribute("Play"), TypeConverterAttribute(typeof(RT_Conv))]
            public long In
            {
                get { return m_lStart; }
                set
                {
                    // Only the In point changes; the cached Out point is sent with it because
                    // SetInOut always takes both.
                    long lStart = value, lStop = m_lStop;
                    lock (m_fmProp.m_fmMain.m_csSeeking) {
                        try {
                            m_obj.SetSeekingFile(m_nIndex);
                            m_obj.SetInOut(m_nIndex, ref lStart, ref lStop);
                            // The points are read back after setting, so the grid shows what the
                            // playout object accepted, not the raw value that was typed.
                            m_obj.GetInOut(m_nIndex, out m_lStart, out m_lStop);
                            // The playlist row is redrawn from the playout object so it shows the
                            // new points.
                            m_fmProp.m_fmMain.m_fmPlaylist.UpdateListItem(ref m_Item, m_nIndex);
                        }
                        catch (Exception ex) {
                            // On failure the error is shown, and the fields keep whatever was last
                            // read back.
                            MessageBox.Show(m_fmProp, "Error set In:\n" + ex, "Error");
                        }
                    }
                }
            }
            [CategoryAttribute("Play"), TypeConverterAttribute(typeof(RT_Conv))]
            public long Out
            {
                get { return m_lStop; }
                set
                {
                    // Mirrors In: the cached In point is sent unchanged along with the new Out
                    // point.
                    long lStart = m_lStart, lStop = value;
                    lock (m_fmProp.m_fmMain.m_csSeeking) {
                        try {
                            m_obj.SetSeekingFile(m_nIndex);
                            m_obj.SetInOut(m_nIndex, ref lStart, ref lStop);
                            m_obj.GetInOut(m_nIndex, out m_lStart, out m_lStop);
                            m_fmProp.m_fmMain.m_fmPlaylist.UpdateListItem(ref m_Item, m_nIndex);
                        }
                        catch (Exception ex) {
                            MessageBox.Show(m_fmProp, "Error set Out:\n" + ex, "Error");
                        }
                    }
                }
            }
            #endregion

        }
        /// <summary>
        /// Common wrapper for TnG overlay items; GetItemInfo2 is called with the row index, and
        /// every later call uses the cookie it returns.
        /// </summary>
        private class CTnGProp : CLVIProp
        {
            protected int m_nCookie;
            protected CoPictureMixerClass m_obj;

            /// <summary>
            /// Starts as a value outside the known types, so Type shows "?" until LoadItem reads
            /// the real type.
            /// </summary>
            private ITEM_TYPE m_it = (ITEM_TYPE)(-1);
            private string m_sName = "";

            protected OVERLAY_PROPS m_op;
            protected tagSIZE m_size;

            public CTnGProp(PropForm Form, ListViewItem Item) : base(Form, Item)
            {
            }
            /// <summary>
            /// Unlike the file loader this has no try/catch, so a mixer failure leaves the
            /// constructor by exception and reaches Init's caller.
            /// </summary>
            protected override bool LoadItem()
            {
                if (m_Item == null)
                    return false;
                m_obj = m_fmProp.m_fmMain.GetTnGOverlay();
                m_nIndex = m_Item.Index;
                m_obj.GetItemInfo2(m_nIndex, out m_nCookie, out m_sName, out m_it);
                m_obj.GetItemProps(m_nCookie, out m_op);
                m_obj.GetItemSize(m_nCookie, out m_size);
                return true;
            }
            public int Index
            {
                get { return m_nIndex; }
            }
            public int Cookie
            {
                get { return m_nCookie; }
            }
            public string Type
            {
                get
                {
                    if (m_it == ITEM_TYPE.ITEM_TYPE_IMAGE) return "Image"; 
                    if (m_it == ITEM_TYPE.ITEM_TYPE_TEXT) return "Text";
                    return "?";
                }
            }
            #region Appearance
            //
            // Appearance settings
            //
            [CategoryAttribute("Appearance"), Description("Determines whether the item is visible or hidden.")]
            public bool Visible
            {
                get
                {
                    if (m_op.bShow != 0) return true;
                    return false;
                }
                // If there is no mixer object, the assignment is silently ignored; the same guard
                // appears in the other setters.
                set
                {
                    if (m_obj != null) {
                        m_obj.ShowItem2(m_nCookie, value ? 1 : 0);
                        m_op.bShow = (value ? 1 : 0);
                    }
                }
            }
            [CategoryAttribute("Layout"), Description("The coordinates of upper-left corner of the item.")]
            public Point Location
            {
                get { return new Point(m_op.nPosX, m_op.nPosY); }
                set
                {
                    if (m_obj != null) {
                        m_obj.SetItemPos2(m_nCookie, value.X, value.Y);
                        m_op.nPosX = value.X;
                        m_op.nPosY = value.Y;
                        // Refreshes the TnG list, which shows the item's location.
                        m_fmProp.m_fmMain.m_fmTnG.UpdateList();
                    }
                }
            }
            /// <summary>
            /// The size is read only at load and cannot be edited in the grid.
            /// </summary>
            [CategoryAttribute("Layout"), Description("The size of the item in pixels.")]
            public Size Size
            {
                get { return new Size(m_size.cx, m_size.cy); }
            }
            /// <summary>
            /// The "0;0" default lets the grid show a still item in normal type and offer Reset.
            /// </summary>
            [CategoryAttribute("Layout"), Description("Number of pixel for horizontal/vertical shift per one frame."), DefaultValue(typeof(SizeF), "0;0")]
            public SizeF Movement
            {
                get { return new SizeF((float)m_op.dblXDelta, (float)m_op.dblYDelta); }
                set
                {
                    if (m_obj != null) {
                        // SetItemMovement sets both deltas and the wrap flag together, so the
                        // cached flag is passed to keep it unchanged.
                        m_obj.SetItemMovement(m_nCookie, value.Width, value.Height, m_op.bNoOffscreen);
                        m_op.dblXDelta = value.Width;
                        m_op.dblYDelta = value.Height;
                        m_fmProp.m_fmMain.m_fmTnG.UpdateList();
                    }
                }
            }
            [CategoryAttribute("Layout"), Description("After item go out of screen it's appear from opposite side.")]
            public bool NoOffscreen
            {
                get
                {
                    if (m_op.bNoOffscreen != 0) return true;
                    return false;
                }
                set
                {
                    if (m_obj != null) {
                        // Passes the cached deltas so that changing the wrap flag does not stop
                        // the movement.
                        m_obj.SetItemMovement(m_nCookie, m_op.dblXDelta, m_op.dblYDelta, value ? 1 : 0);
                        m_op.bNoOffscreen = (value ? 1 : 0);
                    }
                }
            }

            /// <summary>
            /// The DefaultValue of 255 marks a fully opaque item as unchanged in the grid.
            /// </summary>
            [CategoryAttribute("Appearance"), DefaultValue(255), Description("Current item alpha (transparency) [0-Invisible, 255-Solid].")]
            public byte Alpha
            {
                get
                {
                    return (byte)m_op.sAlphaValue;
                }
                set
                {
                    if (m_obj!=null)
                    {
                        m_obj.SetItemAlpha2(m_nCookie, (short) value);
                        m_op.sAlphaValue = value;
                    }
                }
            }
            #endregion
        }
        /// <summary>
        /// Image items add only their path, which the overlay props hold in their text-string
        /// field.
        /// </summary>
        private class CImageProp : CTnGProp
        {
            public CImageProp(PropForm Form, ListViewItem Item)
                : base(Form, Item)
            {
            }

            #region Appearance
            //
            // Appearance settings
            //
            [CategoryAttribute("Appearance"), DescriptionAttribute("The file path of image associated with item."), DisplayName("File Path")]
            public string FilePath
            {
                get { return m_op.bsTextString; }
            }
            #endregion
        }
        /// <summary>
        /// Text items add font, colours, outline and text; changing the font replaces the whole
        /// overlay item.
        /// </summary>
        private class CTextProp : CTnGProp
        {
            /// <summary>
            /// Every SetItemProps call in this class passes this mask together with a full copy of
            /// the cached props.
            /// </summary>
            private const int ALL_PROPS = 0xFFFFFF;
            /// <summary>
            /// The TnG list sub-item whose Font holds the item's font; the Font getter reads it,
            /// and SwitchTextItem sets it.
            /// </summary>
            private const int NAME_SUBITEM = 4;

            public CTextProp(PropForm Form, ListViewItem Item)
                : base(Form, Item)
            {
            }
            /// <summary>
            /// Builds a new text item with the given font and the old item's props, puts it in
            /// place of the old one, then rebinds this wrapper to its new list row.
            /// </summary>
            private void SwitchTextItem(Font font)
            {
                OVERLAY_PROPS op = m_op;
                // The copy keeps every setting of the old item except bShow, which is cleared
                // before the new item is added.
                op.bShow = 0;
                tagSIZE size = new tagSIZE();
                CS_LOGFONTW lf = new CS_LOGFONTW();
                font.ToLogFont(lf);
                TNG_LOGFONTW fontNew = new TNG_LOGFONTW();
                // The face name is copied into a fixed 32-element buffer, and any longer name is
                // cut to 32 characters.
                fontNew.lfFaceName = new ushort[32];
                char[] name = lf.lfFaceName.ToCharArray();
                for (int i = 0; i < name.Length && i < 32; ++i)
                    fontNew.lfFaceName[i] = name[i];
                // Only height, italic, orientation, strike-out, underline, weight and width are
                // carried over; the remaining LOGFONT fields keep their defaults.
                fontNew.lfHeight = lf.lfHeight;
                fontNew.lfItalic = lf.lfItalic;
                fontNew.lfOrientation = lf.lfOrientation;
                fontNew.lfStrikeOut = lf.lfStrikeOut;
                fontNew.lfUnderline = lf.lfUnderline;
                fontNew.lfWeight = lf.lfWeight;
                fontNew.lfWidth = lf.lfWidth;

                int nCookie;
                m_obj.AddOutlinedText(ITEM_TYPE.ITEM_TYPE_TEXT, ref fontNew, 0, ref op, ref size, out nCookie);
                // The new item takes the old one's place through SwitchItems2 before the old
                // cookie is removed.
                m_obj.SwitchItems2(m_nCookie, nCookie);
                m_obj.RemoveItem2(m_nCookie);
                // Removing the old row and selecting the new one raise selection handling that
                // would call Init and replace this grid object while its setter is still running.
                m_fmProp.m_bFreezeInit = true;
                // The old row goes too, so the rows after it keep their items' fonts.
                m_fmProp.m_fmMain.m_fmTnG.listItems.Items.Remove(m_Item);
                // After the rebuild, the new item is expected in the last row, which is taken as
                // this wrapper's row.
                m_fmProp.m_fmMain.m_fmTnG.UpdateList();
                int nLastItem = m_fmProp.m_fmMain.m_fmTnG.listItems.Items.Count - 1;
                m_Item = m_fmProp.m_fmMain.m_fmTnG.listItems.Items[nLastItem];
                // The font is kept on the list row because the mixer item is never read back for
                // it.
                m_Item.SubItems[NAME_SUBITEM].Font = font;
                // Reloads the index, cookie, props and size, so later setters address the new
                // item.
                LoadItem();
                m_Item.Focused = true;
                m_Item.Selected = true;
                m_fmProp.m_bFreezeInit = false;
            }
            #region Appearance
            //
            // Appearance settings
            //
            [CategoryAttribute("Appearance"), DescriptionAttribute("The font used to display text in the item.")]
            public Font Font
            {
                // Reads the font from the list row rather than from the mixer.
                get { return m_Item.SubItems[NAME_SUBITEM].Font; }
                set { SwitchTextItem(value); }
            }
            [CategoryAttribute("Appearance"), Description("Background color for item in ARGB format.")]
            public Color BackColor
            {
                get { return Int2Color(m_op.lBackColor); }
                // The change goes into a copy, and the cache is updated only after SetItemProps
                // returns, so a throwing call leaves the grid's values as they were.
                set
                {
                    OVERLAY_PROPS op = m_op;
                    op.lBackColor = Color2Int(value);
                    m_obj.SetItemProps(m_nCookie, ref op, ALL_PROPS);
                    m_op.lBackColor = op.lBackColor;
                }
            }
            [CategoryAttribute("Appearance"), Description("Foreground color for item in ARGB format.")]
            public Color ForeColor
            {
                get { return Int2Color(m_op.lForeColor); }
                set
                {
                    OVERLAY_PROPS op = m_op;
                    op.lForeColor = Color2Int(value);
                    m_obj.SetItemProps(m_nCookie, ref op, ALL_PROPS);
                    m_op.lForeColor = op.lForeColor;
                }
            }
            [CategoryAttribute("Appearance")]
            public bool Outline
            {
                get
                {
                    if (m_op.dblOutlineWidth != 0.0) 
                        return true;
                    return false;
                }
                set
                {
                    OVERLAY_PROPS op = m_op;
                    if (value)
                    {
                        // -16777216 is 0xFF000000, which in Color2Int's layout forces the top
                        // alpha byte to 255, so the outline is the background colour made opaque.
                        op.lOutColor = op.lBackColor | -16777216;
                        // The outline width is one seventh of the font's line spacing: a spacing
                        // of 28 gives 4.0.
                        op.dblOutlineWidth = Font.GetHeight() / 7.0;
                    }
                    else {
                        // Turning the outline off zeroes both the width and the colour; the getter
                        // treats a zero width as no outline.
                        op.dblOutlineWidth = 0.0;
                        op.lOutColor = 0;
                    }
                    m_obj.SetItemProps(m_nCookie, ref op, ALL_PROPS);
                    m_op.lOutColor = op.lOutColor;
                    m_op.dblOutlineWidth = op.dblOutlineWidth;
                }
            }
            [CategoryAttribute("Appearance"), Description("The lines of text in a multiline item.")]
            public string[] Lines
            {
                get
                {
                    // Splitting on '\n' turns an empty text into one empty line, and "a\nb" into
                    // two.
                    char[] c = { '\n'};
                    return m_op.bsTextString.Split(c);
                }
                set
                {
                    OVERLAY_PROPS op = m_op;
                    op.bsTextString = String.Join("\n", value);
                    m_obj.SetItemProps(m_nCookie, ref op, ALL_PROPS);
                    m_op.bsTextString = op.bsTextString;
                    // The TnG list is refreshed because it shows the item's text.
                    m_fmProp.m_fmMain.m_fmTnG.UpdateList();
                }
            }
            [CategoryAttribute("Appearance"), Description("The text associated with the item.")]
            public string Text
            {
                get 
                {
                    // Only the first line is shown; text without '\n' is returned whole.
                    int i = m_op.bsTextString.IndexOf('\n');
                    if (i < 0)
                        i = m_op.bsTextString.Length;
                    return m_op.bsTextString.Substring(0, i);
                }
                set 
                {
                    OVERLAY_PROPS op = m_op;
                    // Assigning Text replaces the whole string, so a multiline item is left with
                    // just this value.
                    op.bsTextString = value;
                    m_obj.SetItemProps(m_nCookie, ref op, ALL_PROPS);
                    m_op.bsTextString = op.bsTextString;
                    m_fmProp.m_fmMain.m_fmTnG.UpdateList();
                }
            }
            #endregion
        }
    }
   
}
