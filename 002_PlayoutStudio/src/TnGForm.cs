/*
 * A dockable panel mirrors the items of a picture-mixer text and graphics overlay, which it gets
 * from the main form, and lets the user add text or images, reorder them and remove them. Each
 * toolbar handler first changes the overlay and then calls UpdateList, which re-reads every item
 * by index and syncs the ListView rows to it. Each row's Tag holds the overlay item id, and the
 * move and delete handlers use that id. A selection change passes the focused row to the main
 * form's property panel.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using PICTUREMIXERLib;
using System.IO;

namespace PlayoutStudio
{
    public partial class TnGForm : ToolBox
    {

        #region class PMEvent
        // general callback class
        public class PMEvent : IPictureMixerCallback
        {
            TnGForm m_TnGForm;
            public PMEvent(TnGForm Form)
            {
                m_TnGForm = Form;
            }

            #region IPictureMixerCallback 成员

            public void OnFrameOverlay(int nCookie, ref OVERLAY_PROPS pProps, ref long pllStart, ref long pllEnd, ref long prtStart, ref long prtEnd)
            {
            }

            #endregion
        }
        #endregion

        /// <summary>
        /// Created in the constructor and kept alive for the form's lifetime.
        /// </summary>
        public PMEvent m_PMEvent;
        /// <summary>
        /// Counter that numbers the default text of new text items; it only grows, so deleting
        /// items never reuses a number.
        /// </summary>
        int kk = 1;

        public TnGForm(MainForm Main) :
            base(Main)
        {
            InitializeComponent();
            if (m_fmMain != null)
            {
                // Adds an entry named after the tab text to the main form's View menu, but only
                // when a main form was supplied.
                m_MenuItem = (ToolStripMenuItem)m_fmMain.viewStripMenuItem.DropDownItems.Add(TabText, null, m_MenuItem_Click);
            }
            m_PMEvent = new PMEvent(this);
        }

        /// <summary>
        /// Packs the colour with red in the low byte, then green, then blue, and alpha in the top
        /// byte. For example, opaque red (A=255, R=255) gives 0xFF0000FF. White gives -1 because
        /// the alpha shift overflows into the sign bit, and transparent black gives 0.
        /// </summary>
        int Color2Int(Color color)
        {
            int i = ((color.A << 24) | (color.R) | (color.G << 8) | (color.B << 16));

            return i;
        }

        private void tsbnAddText_Click(object sender, EventArgs e)
        {
            CoPictureMixerClass pm = m_fmMain.GetTnGOverlay();
            // Without an overlay object there is nothing to add to, so the click is ignored.
            if (pm == null) return;

            OVERLAY_PROPS op = new OVERLAY_PROPS();
            op.bsTextString = "Text # " + kk;
            ++kk;

            op.bShow = 1;
            op.sAlphaValue = 255;
            op.lForeColor = Color2Int(Color.White);
            // Alpha 0 makes the background fully transparent, so only the foreground text colour
            // shows.
            op.lBackColor = Color2Int(Color.FromArgb(0, Color.Black));
            op.bNoOffscreen = 1;

            tagSIZE lsize = new tagSIZE();


            try
            {
                CS_LOGFONTW cs = new CS_LOGFONTW();
                // The text item takes its font from the list view's own font.
                this.listItems.Font.ToLogFont(cs);

                TNG_LOGFONTW lf = new TNG_LOGFONTW();                   

                // The face name is copied into a fixed 32-slot array, and any characters past 32
                // are dropped.
                lf.lfFaceName = new ushort[32];
                char[] fc = cs.lfFaceName.ToCharArray();
                int i;
                for (i = 0; i < fc.Length && i < 32; ++i)
                {
                    lf.lfFaceName[i] = fc[i];
                }

                lf.lfHeight = cs.lfHeight;
                lf.lfItalic = cs.lfItalic;
                lf.lfOrientation = cs.lfOrientation;
                lf.lfStrikeOut = cs.lfStrikeOut;
                lf.lfUnderline = cs.lfUnderline;
                lf.lfWeight = cs.lfWeight;
                lf.lfWidth = cs.lfWidth;

                // The out id is written into the loop variable i and is not used afterwards. The
                // new row is picked up by the UpdateList call that follows.
                pm.AddOutlinedText(ITEM_TYPE.ITEM_TYPE_TEXT, ref lf, 0, ref op, ref lsize, out i);
                UpdateList();
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "Error add text:\n" + ex, "Error");
            }
        }

        /// <summary>
        /// Fills one row from the overlay item at position nIndex. If any overlay query throws, the
        /// row is left as it was.
        /// </summary>
        private void UpdateListItem(ref ListViewItem lvItem, int nIndex)
        {
            CoPictureMixerClass pm = m_fmMain.GetTnGOverlay();

            OVERLAY_PROPS op;
            tagSIZE lsize;
            string Name;
            int nID;
            ITEM_TYPE type;

            try
            {
                pm.GetItemInfo2(nIndex, out nID, out Name, out type);
                pm.GetItemProps(nID, out op);
                pm.GetItemSize(nID, out lsize);

            }
            catch (Exception)
            {
                return;
            }

            switch (type)
            {
                case ITEM_TYPE.ITEM_TYPE_IMAGE:
                    {
                        // Image items show only the file name, without its directory.
                        FileInfo fi = new FileInfo(Name);
                        lvItem.Text = fi.Name;
                    }
                    break;
                case ITEM_TYPE.ITEM_TYPE_TEXT:
                    {
                        // Long texts are cut, so a 45-character text shows its first 30 characters
                        // followed by "...".
                        if (Name.Length > 30)
                        {
                            lvItem.Text = Name.Substring(0, 30);
                            lvItem.Text += "...";
                        }
                        else
                        {
                            lvItem.Text = Name;
                        }
                    }
                    break;
                default:
                    lvItem.Text = Name;
                    break;
            }

            // The item id is kept so that later actions can find the overlay item even after the
            // rows are reordered.
            lvItem.Tag = nID;

            string s;           

            s = op.nPosX + ";" + op.nPosY;
            if (lvItem.SubItems.Count > 1)
            {
                lvItem.SubItems[1].Text = s;
            }
            else
            {
                lvItem.SubItems.Add(s);
            }

            s = lsize.cx + ";" + lsize.cy;
            if (lvItem.SubItems.Count > 2)
            {
                lvItem.SubItems[2].Text = s;
            }
            else
            {
                lvItem.SubItems.Add(s);
            }

            s = op.dblXDelta + ";" + op.dblYDelta;
            if (lvItem.SubItems.Count > 3)
            {
                lvItem.SubItems[3].Text = s;
            }
            else
            {
                lvItem.SubItems.Add(s);
            }

            // Makes sure a fifth sub-item exists, because the move handlers swap the font at
            // sub-item index 4.
            if (lvItem.SubItems.Count <= 4)
                lvItem.SubItems.Add("");

        }

        /// <summary>
        /// Existing rows are reused by position, missing rows are appended and surplus rows are
        /// trimmed from the end, so the row order always matches the overlay order.
        /// </summary>
        public void UpdateList()
        {
            CoPictureMixerClass pm = m_fmMain.GetTnGOverlay();

            int nCount;
            pm.GetItemCount2(out nCount);

            for (int i = 0; i < nCount; ++i)
            {
                if (listItems.Items.Count > i)
                {
                    ListViewItem lvItem = listItems.Items[i];
                    UpdateListItem(ref lvItem, i);
                    continue;
                }

                ListViewItem lvItemNew = listItems.Items.Add("");
                UpdateListItem(ref lvItemNew, i);
            }

            while (listItems.Items.Count > nCount)
            {
                listItems.Items.RemoveAt(listItems.Items.Count - 1);
            }

            // A width of -2 tells the ListView to size the column to fit its header. The Speed
            // column is left unchanged.
            listItems.Columns[0].Width = -2;
            listItems.Columns[1].Width = -2;
            listItems.Columns[2].Width = -2;
        }

        private void tsbnAddImage_Click(object sender, EventArgs e)
        {
            CoPictureMixerClass pm = m_fmMain.GetTnGOverlay();
            if (pm == null) return;

            if (openFileImage.ShowDialog(this) != DialogResult.OK) return;

			// Files are added in dialog order, and the loop stops at the first failure. Images
			// added before the failure stay in the overlay and still appear in the refreshed list.
			for (int i = 0; i < openFileImage.FileNames.Length; ++i) {
				try {
					tagSIZE lSize = new tagSIZE();
					int nID;

					pm.AddImage2(openFileImage.FileNames[i], -1, -1, ref lSize, out nID);
					pm.ShowItem2(nID, 1);
				} catch(System.Exception ex) {
					MessageBox.Show(this, "Error Add image:\n" + ex, "Error");
					break;
				}
			}

            UpdateList();
        }

        private void listItems_SelectedIndexChanged(object sender, EventArgs e)
        {
            // FocusedItem can be null when the selection is cleared, and it is passed on as it is.
            m_fmMain.m_fmProp.Init(this.listItems.FocusedItem);
        }

        private void tsbnUp_Click(object sender, EventArgs e)
        {
            if (this.listItems.FocusedItem == null) return;
            int nIndex = this.listItems.FocusedItem.Index;
            // The first row cannot move up.
            if (nIndex == 0) return;

            try
            {
                int nID = (int)this.listItems.FocusedItem.Tag;

                CoPictureMixerClass pm = m_fmMain.GetTnGOverlay();
                // The overlay moves the item one place earlier. The refresh that follows rebuilds
                // the rows, so the moved item now sits at nIndex - 1 and the selection follows it
                // there.
                pm.ChangeItemOrder(nID, -1);

                UpdateList();

                this.listItems.Items[nIndex].Selected = false;
                this.listItems.Items[nIndex - 1].Focused = true;
                this.listItems.Items[nIndex - 1].Selected = true;

                // Swapping the sub-item fonts keeps each row's font with its item after the move.
                Font tmp = this.listItems.Items[nIndex].SubItems[4].Font;
                this.listItems.Items[nIndex].SubItems[4].Font = this.listItems.Items[nIndex - 1].SubItems[4].Font;
                this.listItems.Items[nIndex - 1].SubItems[4].Font = tmp;
            }
            catch(Exception ex)
            {
                MessageBox.Show(this, "Error move item:\n" + ex, "Error");
            }
        }

        private void tsbnDown_Click(object sender, EventArgs e)
        {
            if (this.listItems.FocusedItem == null) return;
            int nIndex = this.listItems.FocusedItem.Index;
            // The last row cannot move down.
            if (nIndex == this.listItems.Items.Count - 1) return;

            try
            {
                int nID = (int)this.listItems.FocusedItem.Tag;

                CoPictureMixerClass pm = m_fmMain.GetTnGOverlay();
                // The item moves one place later, mirroring the move-up handler.
                pm.ChangeItemOrder(nID, 1);

                UpdateList();

                this.listItems.Items[nIndex].Selected = false;
                this.listItems.Items[nIndex + 1].Focused = true;
                this.listItems.Items[nIndex + 1].Selected = true;

                Font tmp = this.listItems.Items[nIndex].SubItems[4].Font;
                this.listItems.Items[nIndex].SubItems[4].Font = this.listItems.Items[nIndex + 1].SubItems[4].Font;
                this.listItems.Items[nIndex + 1].SubItems[4].Font = tmp;
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "Error move item:\n" + ex, "Error");
            }
        }

        private void tsbnDel_Click(object sender, EventArgs e)
        {
            if (this.listItems.FocusedItem == null) return;
            int nIndex = this.listItems.FocusedItem.Index;
            int nID = (int)this.listItems.FocusedItem.Tag;
            try
            {
                m_fmMain.GetTnGOverlay().RemoveItem2(nID);
                this.listItems.Items[nIndex].Focused = false;
                // The row is removed before the refresh, and UpdateList then re-syncs the
                // remaining rows with the overlay.
                this.listItems.Items.Remove(listItems.Items[nIndex]);
                UpdateList();

                // When the last row was deleted, the selection moves to the new last row. For
                // example, deleting index 2 of three rows leaves two rows and selects index 1.
                if (nIndex >= this.listItems.Items.Count)
                {
                    --nIndex;
                }

                // If the list is now empty, nothing is selected.
                if (this.listItems.Items.Count != 0)
                {
                    this.listItems.Items[nIndex].Focused = true;
                    this.listItems.Items[nIndex].Selected = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "Error delete item:\n" + ex, "Error");
            }
        }
    }


}
