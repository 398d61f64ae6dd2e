/*
 * Shows and edits the playout engine's file list in a dockable list view, and hooks the parent
 * window's New/Open/Save commands and the preview window's loop toggle to this form. Loading,
 * saving, adding, removing and reordering all act on the engine first; the view is then rebuilt
 * from it with UpdateList, or one row is filled with UpdateListItem. Each row's Tag holds the
 * engine's file index, and later calls pass that index back to the engine. Engine reads that first
 * pick a file with SetSeekingFile run under the parent's m_csSeeking lock, so other code that
 * takes the same lock cannot switch the picked file between the pick and the reads.
 */
using System;
using System.IO;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace PlayoutStudio
{
	/// <summary>
	/// Every handler casts ParentForm to MainForm, so the form works only while hosted in that
	/// window; the cast throws otherwise.
	/// </summary>
	public class PlayListForm : DockContent
	{
		#region Construction/Destruction
		public PlayListForm()
		{
			InitializeComponent();
		}
		#endregion

		/// <summary>
		/// Designer container for the components that need disposal; Dispose releases it.
		/// </summary>
		private IContainer components;

		#region Form methods
		/// <summary>
		/// Subscribes this form's handlers to controls owned by the parent and preview windows.
		/// This is done in Load, not the constructor, because it reads ParentForm.
		/// </summary>
		private void PlayListForm_Load(object sender, System.EventArgs e)
		{
			((MainForm)ParentForm).openToolStripMenuItem.Click += new System.EventHandler(this.open_Click);
			((MainForm)ParentForm).openToolStripButton.Click += new System.EventHandler(this.open_Click);
			((MainForm)ParentForm).newToolStripMenuItem.Click += new System.EventHandler(this.new_Click);
			((MainForm)ParentForm).newToolStripButton.Click += new System.EventHandler(this.new_Click);
			((MainForm)ParentForm).saveToolStripMenuItem.Click += new System.EventHandler(this.save_Click);
			((MainForm)ParentForm).saveToolStripButton.Click += new System.EventHandler(this.save_Click);
			((MainForm)ParentForm).m_fmPreview.tscheckLoop.Click += new System.EventHandler(this.tsbnLoop_Click);
		}

		/// <summary>
		/// A new playlist is the same as clearing the current one.
		/// </summary>
		private void new_Click(object sender, System.EventArgs e)
		{
			this.tsbnClear_Click(sender,e);
		}

		private void open_Click(object sender, System.EventArgs e)
		{
			if (this.openFileDialog.ShowDialog(this) == DialogResult.OK)
			{
				ReadPlayListAndUpdateWindow(openFileDialog.FileName);
			}
		}

		/// <summary>
		/// Reads the whole file as text and hands it to the engine's LoadList. A missing file
		/// returns silently. UpdateList still runs after a failed load, so the view shows whatever
		/// the engine holds.
		/// </summary>
		public void ReadPlayListAndUpdateWindow(string fileName)
		{
			// Read XML and read the files
			if (!File.Exists(fileName)) return;
			// The reader is opened before the try block; the catch does not rethrow, so the Close
			// call below runs on both paths.
			StreamReader file = new StreamReader(fileName);
			MGPLAYOUTLib.CoMGPlayoutClass m_player = ((MainForm)ParentForm).GetPlayout();
			try
			{
				this.Cursor = Cursors.WaitCursor;
				string strPlayList = file.ReadToEnd();
				m_player.LoadList(strPlayList);
				this.Cursor = Cursors.Default;
				// Re-applies the keep-aspect checkbox, passed as 1 or 0, after the list has been
				// loaded.
				m_player.KeepAspect(0, ( ((MainForm)ParentForm).m_fmPreview.tscheckKeepAspect.Checked ? 1:0));
			}
			catch ( Exception ex )
			{
				this.Cursor = Cursors.Default;
				MessageBox.Show(this, "Error load playlist from '" + fileName + "' file. Check file format", "AlnoDex PlayuotStudio");
			}
			file.Close();
			// Capture is set up only while the output combo is still empty, so later loads do not
			// set it up again.
			if ( ((MainForm)ParentForm).m_fmOutput.comboOutput.Items.Count == 0 ) ((MainForm)ParentForm).m_fmOutput.InitCapture();
			UpdateList();
		}

		private void save_Click(object sender, System.EventArgs e)
		{
			if ( this.saveFileDialog.ShowDialog(this) == DialogResult.OK ) 
			{ 
				// The XML text returned by SaveList is written to the chosen file unchanged.
				StreamWriter file = new StreamWriter(saveFileDialog.FileName);
				try
				{
					string xml;
					((MainForm)ParentForm).GetPlayout().SaveList(out xml);
					file.Write(xml);
				}
				catch ( Exception ex )
				{
					MessageBox.Show(this, "Error save playlist from '" + saveFileDialog.FileName + "' file.", "AlnoDex PlayuotStudio");
				}
				file.Close();
			}		
		}

		/// <summary>
		/// Closes the engine, empties the view and disables and closes the output controls.
		/// Exceptions are swallowed, and steps after a throwing call are skipped; for example, if
		/// Close throws, the list is not cleared.
		/// </summary>
		private void tsbnClear_Click(object sender, System.EventArgs e)
		{
			MGPLAYOUTLib.CoMGPlayoutClass m_player = ((MainForm)ParentForm).GetPlayout();
			try
			{
				m_player.Close();
				this.listFiles.Items.Clear();
				((MainForm)ParentForm).UpdateAllFiles();
				((MainForm)ParentForm).m_fmOutput.checkOutput.Checked = false;
				((MainForm)ParentForm).m_fmOutput.checkOutput.Enabled = false;
				((MainForm)ParentForm).m_fmOutput.comboOutput.Enabled = false;
				((MainForm)ParentForm).m_fmOutput.CloseCapture();

			}
			catch ( Exception ex )
			{
			}
		}

		/// <summary>
		/// The In/Out boxes are parsed for each file when Apply In/Out is checked, so every chosen
		/// file gets the same range. Passing -1, -1 means no range is set.
		/// </summary>
		private void tsbnAddFile_Click(object sender, System.EventArgs e)
		{
			if ( AddFileDialog.ShowDialog(this) == DialogResult.OK ) 
			{
				for ( int i=0; i<AddFileDialog.FileNames.Length; i++ )
				{					
					if (this.tschInOut.Checked)
					{
						long lStartSet = RT_Conv.String2RT(this.tstbIn.Text);
						long lStopSet = RT_Conv.String2RT(this.tstbOut.Text);
						AddFile(AddFileDialog.FileNames[i], lStartSet, lStopSet);
					}
					else
						AddFile(AddFileDialog.FileNames[i], -1, -1);
				}
			}
			// A width of -2 sizes each of the seven columns to fit the larger of its header and
			// its content.
			listFiles.Columns[0].Width = -2;			
			listFiles.Columns[1].Width = -2;			
			listFiles.Columns[2].Width = -2;			
			listFiles.Columns[3].Width = -2;
			listFiles.Columns[4].Width = -2;
			listFiles.Columns[5].Width = -2;
			listFiles.Columns[6].Width = -2;
		}

		/// <summary>
		/// Removes the file from the engine by its Tag index, then rebuilds every row so the tags
		/// match the engine's new order. The selection stays on the same row, or moves to the new
		/// last row. Example: with three rows and row 2 removed, the count becomes 2, so nIndex
		/// drops to 1.
		/// </summary>
		private void tsbnRemove_Click(object sender, System.EventArgs e)
		{
			if ( listFiles.SelectedItems.Count > 0 ) 
			{
				try 
				{
					int nIndex = listFiles.SelectedIndices[0];
					((MainForm)ParentForm).GetPlayout().RemoveFile((int)listFiles.SelectedItems[0].Tag);
					listFiles.Items.Remove(listFiles.SelectedItems[0]);
					UpdateList();
					if ( nIndex >= listFiles.Items.Count ) 
					{
						nIndex -- ;
					}
					if ( listFiles.Items.Count != 0)
					{
						listFiles.Items[nIndex].Selected = true;
					}
				} catch {}
			}	
		}
		#endregion

		#region Playout methods
		/// <summary>
		/// Adds the file to the engine, which returns its index. When the engine is still
		/// uninitialised, this first add also initialises playback, applies keep-aspect, attaches
		/// the overlay filter if there is one, sets preview video and stores the output video
		/// properties in RT_Conv.m_vidProps. On any exception a message is shown and no row is
		/// added.
		/// </summary>
		private void AddFile(string strFile, long lStartSet, long lStopSet)
		{			
			MGPLAYOUTLib.CoMGPlayoutClass m_player = ((MainForm)ParentForm).GetPlayout();
			this.Cursor = Cursors.WaitCursor;
			int nIndex;
			try
			{
				m_player.AddFile(strFile, out nIndex);

				MGPLAYOUTLib.MGO_INFO MGInfo;
				m_player.GetInfo(out MGInfo);
				 
				if ( MGInfo.eState == MGPLAYOUTLib.eMGState.eMGS_NotInit )
				{
					// Attach to video and audio rendereres
					object o = new object();
					// Init receives a plain new object and a fixed name string.
					m_player.Init(o, "AlnoDex Playout");

					// Aspect
					m_player.KeepAspect(0, (((MainForm)ParentForm).m_fmPreview.tscheckKeepAspect.Checked ? 1 : 0));

					// T&G Overlay
					PICTUREMIXERLib.CoPictureMixerClass TnGOverlay = ((MainForm)ParentForm).GetTnGOverlay();
					if ( TnGOverlay != null )
						((MainForm)ParentForm).GetPlayout().AddFilter(MGPLAYOUTLib.eMGFilterType.eMGFT_Video, TnGOverlay, "AlnoDex T & G Overlay");

					m_player.EnableVideo(0, (((MainForm)ParentForm).m_fmPreview.tscheckPreview.Checked ? 1:0));
					
					// Get output mode
					MGPLAYOUTLib.AUD_PROPS audProps;					
					m_player.GetOutputProps(out RT_Conv.m_vidProps, out audProps);
				}

				if ( ((MainForm)ParentForm).m_fmOutput.comboOutput.Items.Count == 0 ) ((MainForm)ParentForm).m_fmOutput.InitCapture();
				// The range is applied only when both ends are set. The new file is picked for
				// seeking and given absolute start and stop positions under the seeking lock.
				if ( ( lStartSet != -1 ) && ( lStopSet != -1 ) )
				{
					lock ( ((MainForm)ParentForm).m_csSeeking )
					{
						m_player.SetSeekingFile(nIndex);
						m_player.SetPositions(ref lStartSet, (uint)MGPLAYOUTLib.eMGSeekFlags.MG_SF_ABSOLUTE_POSITION,
							ref lStopSet, (uint)MGPLAYOUTLib.eMGSeekFlags.MG_SF_ABSOLUTE_POSITION); 
					}
				}
			}
			catch ( Exception ex ) 
			{
				this.Cursor = Cursors.Default;
				MessageBox.Show(this, "It seems we cannot find a way to play back '" + strFile + "'.\n" +
					"Please check that the file is not corrupt and that all necessary codecs are available on your PC." +
					"\nOtherwise please contact support.", "AlnoDex MG PlayoutStudio");
				return;
			}
			this.Cursor = Cursors.Default;
			// Appends a row at the end of the view and fills it from the engine index just
			// returned.
			System.Windows.Forms.ListViewItem lvItem = listFiles.Items.Add("");
			UpdateListItem(ref lvItem, nIndex);
			listFiles.Columns[0].Width = -2;			
			listFiles.Columns[1].Width = -2;			
			listFiles.Columns[2].Width = -2;			
			listFiles.Columns[3].Width = -2;			
			listFiles.Columns[4].Width = -2;
			listFiles.Columns[5].Width = -2;
			listFiles.Columns[6].Width = -2;
			((MainForm)ParentForm).UpdateAllFiles();
		}

		/// <summary>
		/// Reads the name, duration, In/Out, start time and media properties for one engine index,
		/// then writes them into the row's seven cells. All engine calls share one try block, so
		/// after a failure the remaining values keep their defaults of 0 and zeroed property
		/// structs.
		/// </summary>
		public void UpdateListItem(ref ListViewItem lvItem, int nIndex)
		{
			string strPath = "";
			long lStart = 0, lDuration = 0, lTmpIn = 0, lTmpOut = 0;

			MGPLAYOUTLib.VID_PROPS vidProps = new MGPLAYOUTLib.VID_PROPS();
			MGPLAYOUTLib.AUD_PROPS audProps = new MGPLAYOUTLib.AUD_PROPS();
			MGPLAYOUTLib.CoMGPlayoutClass m_player = ((MainForm)ParentForm).GetPlayout();
			try 
			{
				m_player.GetFileName(nIndex, out strPath);
				lock ( ((MainForm)ParentForm).m_csSeeking )
				{
					m_player.SetSeekingFile(nIndex);
					m_player.GetDuration(out lDuration);
					m_player.GetInOut(nIndex, out lTmpIn, out lTmpOut);
					m_player.GetFileStartTime(nIndex, out lStart);
					m_player.GetFileOutputProps(out vidProps, out audProps);
				}
			}
			catch ( Exception ex ) { }

			string strVideoProp = vidProps.nWidth.ToString() + "x" + vidProps.nHeight.ToString() + "@" + vidProps.dblRate.ToString("N2");
			if ( vidProps.nInterlace == 0 )
				strVideoProp += "p";
			else if ( vidProps.nInterlace == 1 )
				strVideoProp += "i (PAL)";
			else if ( vidProps.nInterlace == 2 )
				strVideoProp += "i (NTSC)";

			// The aspect ratio is shown only when both of its parts are non-zero.
			if ( vidProps.nAspectX != 0 && vidProps.nAspectY != 0 )
			{
				strVideoProp += " " + vidProps.nAspectX.ToString() + ":" + vidProps.nAspectY.ToString();
			}
			// Example: 48000 samples per second, 2 channels and 16 bits give "48.00 KHz stereo 16
			// Bit". One channel shows "mono"; zero or fewer channels replace the text with "No
			// Audio".
			double dbl = (double)audProps.nSamplesPerSec / 1000.0;
			string strAudioProp = dbl.ToString("N2") + " KHz " +
									((audProps.nChannels == 1) ? "mono " : "stereo ") + audProps.nBitsPerSample + " Bit";
			if ( audProps.nChannels <= 0 ) 
				strAudioProp = "No Audio";

			FileInfo fi = new FileInfo(strPath);
			lvItem.Text = fi.Name; 
			// The index stored here is what Remove, Up, Down, double-click, selection change and
			// UpdateCurrentFile cast back to int.
			lvItem.Tag = nIndex;
			// SubItems counts the item text as cell 0, so each check either reuses an existing
			// cell or appends the next one in column order.
			if ( lvItem.SubItems.Count > 1 ) 
				lvItem.SubItems[1].Text = RT_Conv.RT2String(lTmpIn);
			else
				lvItem.SubItems.Add(RT_Conv.RT2String(lTmpIn));
			if ( lvItem.SubItems.Count > 2 ) 
				lvItem.SubItems[2].Text = RT_Conv.RT2String(lTmpOut);
			else
				lvItem.SubItems.Add(RT_Conv.RT2String(lTmpOut));
			if ( lvItem.SubItems.Count > 3 ) 
				lvItem.SubItems[3].Text = RT_Conv.RT2String(lStart);
			else
				lvItem.SubItems.Add(RT_Conv.RT2String(lStart));
			if ( lvItem.SubItems.Count > 4 ) 
				lvItem.SubItems[4].Text = RT_Conv.RT2String(lDuration);
			else
				lvItem.SubItems.Add(RT_Conv.RT2String(lDuration));
			if ( lvItem.SubItems.Count > 5 ) 
				lvItem.SubItems[5].Text = strVideoProp + ", " + strAudioProp;
			else
				lvItem.SubItems.Add(strVideoProp + ", " + strAudioProp);
			if ( lvItem.SubItems.Count > 6 ) 
				lvItem.SubItems[6].Text = strPath;
			else
				lvItem.SubItems.Add(strPath);
		}
		/// <summary>
		/// Asks the engine for its file count, which stays 0 if the call fails and then empties the
		/// view. Existing rows are refilled by position, missing rows are appended and extra rows
		/// are trimmed from the end, so row i always carries Tag i.
		/// </summary>
		private void UpdateList()
		{
			MGPLAYOUTLib.CoMGPlayoutClass m_player = ((MainForm)ParentForm).GetPlayout();
			int nCount = 0;
			try
			{
				m_player.GetFileCount(out nCount);
			}
			catch ( Exception ex )
			{
			}
			for( int i=0; i<nCount; i++ )
			{
				if ( listFiles.Items.Count > i )
				{
					System.Windows.Forms.ListViewItem lvItem = listFiles.Items[i];
					UpdateListItem(ref lvItem, i);
				}
				else
				{
					System.Windows.Forms.ListViewItem lvItem = listFiles.Items.Add("");
					UpdateListItem(ref lvItem, i);
				}
			}
			while (listFiles.Items.Count > nCount )
			{
				listFiles.Items.RemoveAt(listFiles.Items.Count - 1);
			}
			listFiles.Columns[0].Width = -2;			
			listFiles.Columns[1].Width = -2;			
			listFiles.Columns[2].Width = -2;			
			listFiles.Columns[3].Width = -2;
			listFiles.Columns[4].Width = -2;
			listFiles.Columns[5].Width = -2;
			listFiles.Columns[6].Width = -2;
		}
		
		/// <summary>
		/// Moves the selected file one place earlier in the engine, rebuilds the view and moves the
		/// selection with it; for example, row 3 becomes row 2. Nothing happens when the top row is
		/// selected.
		/// </summary>
		private void tsbnUp_Click(object sender, System.EventArgs e)
		{
			if ( listFiles.SelectedItems.Count > 0 )
				if ( listFiles.SelectedIndices[0] > 0 )
				try
				{
					int nIndex = listFiles.SelectedIndices[0];
					((MainForm)ParentForm).GetPlayout().ChangeFileOrder((int)listFiles.SelectedItems[0].Tag, -1);
					UpdateList();
					listFiles.Items[nIndex].Selected = false; 
					listFiles.Items[nIndex-1].Selected = true;
				}
				catch ( Exception ex ){}
		}

		/// <summary>
		/// Mirror of Up: the file moves one place later, and the handler is skipped when the last
		/// row is selected.
		/// </summary>
		private void tsbnDown_Click(object sender, System.EventArgs e)
		{
			if ( listFiles.SelectedItems.Count > 0 )
				if ( listFiles.SelectedIndices[0] < listFiles.Items.Count - 1)
					try
					{
						int nIndex = listFiles.SelectedIndices[0];
						((MainForm)ParentForm).GetPlayout().ChangeFileOrder((int)listFiles.SelectedItems[0].Tag, 1);
						UpdateList();
						listFiles.Items[nIndex].Selected = false; 
						listFiles.Items[nIndex+1].Selected = true;
					}
					catch ( Exception ex ){}
		}

		/// <summary>
		/// Makes the double-clicked file the played file, highlights it, starts playback with
		/// Start(0) and turns on the preview's position timer.
		/// </summary>
		private void listFiles_DoubleClick(object sender, System.EventArgs e)
		{
			if ( listFiles.SelectedItems.Count > 0 )
			{
				try 
				{
					MGPLAYOUTLib.CoMGPlayoutClass m_player = ((MainForm)ParentForm).GetPlayout();
					m_player.SetPlayedFile((int)listFiles.SelectedItems[0].Tag);
					UpdateCurrentFile((int)listFiles.SelectedItems[0].Tag);

					m_player.Start(0);
					((MainForm)ParentForm).m_fmPreview.timerPos.Enabled = true;
				}
				catch ( Exception ex ) 
				{
				}
			}
		}

		/// <summary>
		/// Records the file index on the preview label's Tag, then shows "position / duration" read
		/// under the seeking lock. The row whose Tag matches nFile gets image 0 and dark colours;
		/// every other row is reset to white with no image.
		/// </summary>
		public void UpdateCurrentFile(int nFile)
		{
			MGPLAYOUTLib.CoMGPlayoutClass m_player = ((MainForm)ParentForm).GetPlayout();
			PreviewForm m_preview = ((MainForm)ParentForm).m_fmPreview;
			try 
			{
				m_preview.labelFile.Tag = nFile;

				long lDur, lPos;
				string strFile;
				lock ( ((MainForm)ParentForm).m_csSeeking )
				{
					m_player.SetSeekingFile(nFile);
					lDur = 0;
					m_player.GetDuration(out lDur);
					lPos = 0;
					m_player.GetCurrentPosition(out lPos);
					m_preview.labelPosCur.Text = RT_Conv.RT2String(lPos) + " / " + RT_Conv.RT2String(lDur);
				}

                m_player.GetFileName(nFile, out strFile);				
				m_preview.labelFile.Text = strFile;
                
                for (int i = 0; i < this.listFiles.Items.Count; i++)
                {
                    if ((int)this.listFiles.Items[i].Tag != nFile)
                    {
                        this.listFiles.Items[i].ImageIndex = -1;
                        this.listFiles.Items[i].BackColor = System.Drawing.Color.White;
                        this.listFiles.Items[i].ForeColor = System.Drawing.Color.Black;
                    }
                    else
                    {
                        listFiles.Items[i].ImageIndex = 0;
                        this.listFiles.Items[i].BackColor = System.Drawing.Color.DimGray;
                        this.listFiles.Items[i].ForeColor = System.Drawing.Color.White;
                    }
                }
			}
			catch ( Exception ex ) {}
		}

		/// <summary>
		/// The Delete key reuses the Remove handler.
		/// </summary>
		private void listFiles_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if ( e.KeyCode == Keys.Delete ) tsbnRemove_Click(sender, e);		
		}

		/// <summary>
		/// Sets the engine's continue mode to 1 or 0 from the preview window's loop checkbox.
		/// </summary>
		private void tsbnLoop_Click(object sender, System.EventArgs e)
		{
			try 
			{
				((MainForm)ParentForm).GetPlayout().SetPlayingMode(MGPLAYOUTLib.eMGPlayingMode.eMGPM_Continue, (((MainForm)ParentForm).m_fmPreview.tscheckLoop.Checked ? 1:0));
			}
			catch (Exception ex){}
		}

		/// <summary>
		/// On Enter, the typed timecode is round-tripped through String2RT and RT2String, so the
		/// box shows the normalised form.
		/// </summary>
		private void tstbInOut_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if ( e.KeyCode == Keys.Return )
			{
				long lTC = RT_Conv.String2RT(((ToolStripTextBox)sender).Text);
				((ToolStripTextBox)sender).Text = RT_Conv.RT2String(lTC);
			}
		}

		/// <summary>
		/// Fills the In/Out boxes from the engine for the selected file (both stay 0 if the call
		/// fails), enables Set In/Out and passes the row to the properties panel.
		/// </summary>
		private void listFiles_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if ( listFiles.SelectedItems.Count > 0 ) 
			{
				long lIn=0, lOut=0;
				try {
					((MainForm)ParentForm).GetPlayout().GetInOut((int)listFiles.SelectedItems[0].Tag, out lIn, out lOut);
				} catch ( Exception ex ) {}
				tstbOut.Text = RT_Conv.RT2String(lOut); tstbIn.Text = RT_Conv.RT2String(lIn);
				tsbnInOut.Enabled = true;
				((MainForm)ParentForm).m_fmProp.Init(listFiles.SelectedItems[0]);
			}
			else
				tsbnInOut.Enabled = false;
		}
		#endregion
		#region drag 'n drop
		/// <summary>
		/// Adds only the dropped files that have a listed extension and uses the same In/Out rule
		/// as the Add File button. One try block wraps the loop, so an exception that escapes
		/// AddFile stops the remaining files.
		/// </summary>
		private void listFiles_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
		{
			if (e.Data.GetDataPresent(DataFormats.FileDrop))
			{
				string[] strFiles = (string[]) e.Data.GetData(DataFormats.FileDrop);
				try
				{					
					for (int i = 0; i < strFiles.Length; i++) 
					{
						if (this.IsValidExtension(strFiles[i]))
						{
							if (this.tschInOut.Checked)
							{
								long lStartSet = RT_Conv.String2RT(this.tstbIn.Text);
								long lStopSet = RT_Conv.String2RT(this.tstbOut.Text);
								AddFile(strFiles[i], lStartSet, lStopSet);
							}
							else
								AddFile(strFiles[i], -1, -1);
						}
					}
				} 						
				catch (Exception ex) 
				{
					MessageBox.Show(ex.Message); 
				}
			}
		}

		/// <summary>
		/// Allows a copy drop if at least one dragged file has a supported extension; otherwise the
		/// drop is refused.
		/// </summary>
		private void listFiles_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
		{
			e.Effect = DragDropEffects.None;
			if (e.Data.GetDataPresent(DataFormats.FileDrop))
			{
				string[] strFiles = (string[]) e.Data.GetData(DataFormats.FileDrop);
				for (int i = 0; i < strFiles.Length; i++) 
				{
					if (this.IsValidExtension(strFiles[i]))
					{
						e.Effect = DragDropEffects.Copy;
						return;
					}
				}
			}
		}

		/// <summary>
		/// Compares the lower-cased extension, including its dot, with nine entries; for example,
		/// "clip.MP4" matches ".mp4". A name without an extension gives "" and matches nothing.
		/// </summary>
		private bool IsValidExtension(string FileName)
		{
			FileInfo fi = new FileInfo(FileName);
			foreach (string ext in new string[] {".avi", ".wmv", ".asf",".mpg",".mpeg",".mov",".mp4",".bmp", ".jpg"})
			{
				if (ext == fi.Extension.ToLower()) return true;
			}
			// nothing found - the file is not valid
			return false;
		}
		#endregion

		#region Generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PlayListForm));
			this.listFiles = new System.Windows.Forms.ListView();
			this.columnFile = new System.Windows.Forms.ColumnHeader();
			this.columnIn = new System.Windows.Forms.ColumnHeader();
			this.columnOut = new System.Windows.Forms.ColumnHeader();
			this.columnStart = new System.Windows.Forms.ColumnHeader();
			this.columnDuration = new System.Windows.Forms.ColumnHeader();
			this.columnProps = new System.Windows.Forms.ColumnHeader();
			this.columnPath = new System.Windows.Forms.ColumnHeader();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.tsbnAddFile = new System.Windows.Forms.ToolStripButton();
			this.tsbnRemove = new System.Windows.Forms.ToolStripButton();
			this.tsbnClear = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.tsbnUp = new System.Windows.Forms.ToolStripButton();
			this.tsbnDown = new System.Windows.Forms.ToolStripButton();
			this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
			this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.AddFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.toolStrip2 = new System.Windows.Forms.ToolStrip();
			this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
			this.tstbIn = new System.Windows.Forms.ToolStripTextBox();
			this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
			this.tstbOut = new System.Windows.Forms.ToolStripTextBox();
			this.tsbnInOut = new System.Windows.Forms.ToolStripButton();
			this.toolStripLabel3 = new System.Windows.Forms.ToolStripLabel();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.tschInOut = new System.Windows.Forms.ToolStripButton();
			this.toolStrip1.SuspendLayout();
			this.toolStrip2.SuspendLayout();
			this.SuspendLayout();
			// 
			// listFiles
			// 
			this.listFiles.AllowDrop = true;
			this.listFiles.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnFile,
            this.columnIn,
            this.columnOut,
            this.columnStart,
            this.columnDuration,
            this.columnProps,
            this.columnPath});
			this.listFiles.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listFiles.FullRowSelect = true;
			this.listFiles.GridLines = true;
			this.listFiles.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.listFiles.HideSelection = false;
			this.listFiles.Location = new System.Drawing.Point(0, 25);
			this.listFiles.Name = "listFiles";
			this.listFiles.Size = new System.Drawing.Size(496, 235);
			this.listFiles.SmallImageList = this.imageList1;
			this.listFiles.TabIndex = 0;
			this.listFiles.TileSize = new System.Drawing.Size(100, 100);
			this.listFiles.UseCompatibleStateImageBehavior = false;
			this.listFiles.View = System.Windows.Forms.View.Details;
			this.listFiles.SelectedIndexChanged += new System.EventHandler(this.listFiles_SelectedIndexChanged);
			this.listFiles.DoubleClick += new System.EventHandler(this.listFiles_DoubleClick);
			this.listFiles.DragDrop += new System.Windows.Forms.DragEventHandler(this.listFiles_DragDrop);
			this.listFiles.DragEnter += new System.Windows.Forms.DragEventHandler(this.listFiles_DragEnter);
			this.listFiles.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listFiles_KeyDown);
			// 
			// columnFile
			// 
			this.columnFile.Text = "File";
			// 
			// columnIn
			// 
			this.columnIn.Text = "In";
			// 
			// columnOut
			// 
			this.columnOut.Text = "Out";
			// 
			// columnStart
			// 
			this.columnStart.Text = "Start";
			// 
			// columnDuration
			// 
			this.columnDuration.Text = "Duration";
			// 
			// columnProps
			// 
			this.columnProps.Text = "Media Props";
			// 
			// columnPath
			// 
			this.columnPath.Text = "Path";
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "246.ico");
			// 
			// toolStrip1
			// 
			this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbnAddFile,
            this.tsbnRemove,
            this.tsbnClear,
            this.toolStripSeparator3,
            this.tsbnUp,
            this.tsbnDown});
			this.toolStrip1.Location = new System.Drawing.Point(0, 0);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Padding = new System.Windows.Forms.Padding(5, 0, 1, 0);
			this.toolStrip1.Size = new System.Drawing.Size(496, 25);
			this.toolStrip1.TabIndex = 1;
			this.toolStrip1.Text = "toolStrip1";
			// 
			// tsbnAddFile
			// 
			this.tsbnAddFile.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbnAddFile.Image = ((System.Drawing.Image)(resources.GetObject("tsbnAddFile.Image")));
			this.tsbnAddFile.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbnAddFile.Name = "tsbnAddFile";
			this.tsbnAddFile.Size = new System.Drawing.Size(23, 22);
			this.tsbnAddFile.Text = "&Add File";
			this.tsbnAddFile.Click += new System.EventHandler(this.tsbnAddFile_Click);
			// 
			// tsbnRemove
			// 
			this.tsbnRemove.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbnRemove.Image = global::PlayoutStudio.Properties.Resources.DeleteHS;
			this.tsbnRemove.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbnRemove.Name = "tsbnRemove";
			this.tsbnRemove.Size = new System.Drawing.Size(23, 22);
			this.tsbnRemove.Text = "&Remove";
			this.tsbnRemove.Click += new System.EventHandler(this.tsbnRemove_Click);
			// 
			// tsbnClear
			// 
			this.tsbnClear.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbnClear.Image = ((System.Drawing.Image)(resources.GetObject("tsbnClear.Image")));
			this.tsbnClear.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbnClear.Name = "tsbnClear";
			this.tsbnClear.Size = new System.Drawing.Size(23, 22);
			this.tsbnClear.Text = "&Clear";
			this.tsbnClear.Click += new System.EventHandler(this.tsbnClear_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
			// 
			// tsbnUp
			// 
			this.tsbnUp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbnUp.Image = global::PlayoutStudio.Properties.Resources.icon_up;
			this.tsbnUp.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbnUp.Name = "tsbnUp";
			this.tsbnUp.Size = new System.Drawing.Size(23, 22);
			this.tsbnUp.Text = "Move Up";
			this.tsbnUp.Click += new System.EventHandler(this.tsbnUp_Click);
			// 
			// tsbnDown
			// 
			this.tsbnDown.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbnDown.Image = global::PlayoutStudio.Properties.Resources.icon_dow;
			this.tsbnDown.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbnDown.Name = "tsbnDown";
			this.tsbnDown.Size = new System.Drawing.Size(23, 22);
			this.tsbnDown.Text = "Move Down";
			this.tsbnDown.Click += new System.EventHandler(this.tsbnDown_Click);
			// 
			// saveFileDialog
			// 
			this.saveFileDialog.DefaultExt = "mlp";
			this.saveFileDialog.FileName = "playlist.mlp";
			this.saveFileDialog.Filter = "AlnoDex MG Playout Files (*.mlp) | *.mlp";
			this.saveFileDialog.Title = "Save Playlist";
			// 
			// openFileDialog
			// 
			this.openFileDialog.DefaultExt = "mlp";
			this.openFileDialog.Filter = "AlnoDex MG Playout Files (*.mlp) | *.mlp";
			this.openFileDialog.Title = "Open Playlist";
			// 
			// AddFileDialog
			// 
			this.AddFileDialog.Filter = "Media Files (*.avi,*.wmv,*.asf,*.mpg,*.mpeg,*.mov,*.mp4,*.bmp,*.jpg)|*.avi;*.wmv;*." +
    "asf;*.mpg;*.mpeg;*.mov;*.mp4;*.bmp;*.jpg|All Files|*.*";
			this.AddFileDialog.Multiselect = true;
			this.AddFileDialog.Title = "Add Media Files";
			// 
			// toolStrip2
			// 
			this.toolStrip2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.toolStrip2.Font = new System.Drawing.Font("Tahoma", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.toolStrip2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.tstbIn,
            this.toolStripLabel2,
            this.tstbOut,
            this.tsbnInOut,
            this.toolStripLabel3,
            this.toolStripSeparator4,
            this.tschInOut});
			this.toolStrip2.Location = new System.Drawing.Point(0, 234);
			this.toolStrip2.Name = "toolStrip2";
			this.toolStrip2.Padding = new System.Windows.Forms.Padding(5, 1, 1, 1);
			this.toolStrip2.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
			this.toolStrip2.Size = new System.Drawing.Size(496, 26);
			this.toolStrip2.TabIndex = 2;
			this.toolStrip2.Text = "toolStrip2";
			this.toolStrip2.Visible = false;
			// 
			// toolStripLabel1
			// 
			this.toolStripLabel1.Name = "toolStripLabel1";
			this.toolStripLabel1.Size = new System.Drawing.Size(20, 21);
			this.toolStripLabel1.Text = "In";
			this.toolStripLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// tstbIn
			// 
			this.tstbIn.Font = new System.Drawing.Font("Tahoma", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.tstbIn.Name = "tstbIn";
			this.tstbIn.Size = new System.Drawing.Size(80, 24);
			this.tstbIn.Text = "00:00:00:00";
			this.tstbIn.TextBoxTextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// toolStripLabel2
			// 
			this.toolStripLabel2.Name = "toolStripLabel2";
			this.toolStripLabel2.Size = new System.Drawing.Size(31, 21);
			this.toolStripLabel2.Text = "Out";
			// 
			// tstbOut
			// 
			this.tstbOut.Font = new System.Drawing.Font("Tahoma", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.tstbOut.Name = "tstbOut";
			this.tstbOut.Size = new System.Drawing.Size(80, 24);
			this.tstbOut.Text = "00:00:00:00";
			this.tstbOut.TextBoxTextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// tsbnInOut
			// 
			this.tsbnInOut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.tsbnInOut.Image = ((System.Drawing.Image)(resources.GetObject("tsbnInOut.Image")));
			this.tsbnInOut.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbnInOut.Name = "tsbnInOut";
			this.tsbnInOut.Size = new System.Drawing.Size(76, 21);
			this.tsbnInOut.Text = "Set In/Out";
			// 
			// toolStripLabel3
			// 
			this.toolStripLabel3.Name = "toolStripLabel3";
			this.toolStripLabel3.Size = new System.Drawing.Size(0, 21);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(6, 24);
			// 
			// tschInOut
			// 
			this.tschInOut.CheckOnClick = true;
			this.tschInOut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.tschInOut.Image = ((System.Drawing.Image)(resources.GetObject("tschInOut.Image")));
			this.tschInOut.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tschInOut.Name = "tschInOut";
			this.tschInOut.Size = new System.Drawing.Size(90, 21);
			this.tschInOut.Text = "A&pply In/Out";
			this.tschInOut.ToolTipText = "Apply In/Out for new files";
			// 
			// PlayListForm
			// 
			this.ClientSize = new System.Drawing.Size(496, 260);
			this.Controls.Add(this.toolStrip2);
			this.Controls.Add(this.listFiles);
			this.Controls.Add(this.toolStrip1);
			this.DockAreas = ((WeifenLuo.WinFormsUI.Docking.DockAreas)(WeifenLuo.WinFormsUI.Docking.DockAreas.Document));
			this.Name = "PlayListForm";
			this.Load += new System.EventHandler(this.PlayListForm_Load);
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.toolStrip2.ResumeLayout(false);
			this.toolStrip2.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
		#endregion

		private System.Windows.Forms.ColumnHeader columnFile;
		private System.Windows.Forms.ColumnHeader columnIn;
		private System.Windows.Forms.ColumnHeader columnOut;
		private System.Windows.Forms.ColumnHeader columnStart;
		private System.Windows.Forms.ColumnHeader columnDuration;
		private System.Windows.Forms.ColumnHeader columnPath;
		#region Toolbar
		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.ToolStripButton tsbnRemove;
		private System.Windows.Forms.ToolStripButton tsbnClear;
		#endregion
		/// <summary>
		/// Public, so code outside this form can reach the list view.
		/// </summary>
		public System.Windows.Forms.ListView listFiles;
		public System.Windows.Forms.ToolStripButton tsbnAddFile;
		private System.Windows.Forms.ColumnHeader columnProps;
		private System.Windows.Forms.ToolStripButton tsbnUp;
		private System.Windows.Forms.ToolStripButton tsbnDown;
		private System.Windows.Forms.SaveFileDialog saveFileDialog;
		private System.Windows.Forms.OpenFileDialog openFileDialog;
		private System.Windows.Forms.OpenFileDialog AddFileDialog;
		private System.Windows.Forms.ToolStrip toolStrip2;
		private System.Windows.Forms.ToolStripLabel toolStripLabel1;
		/// <summary>
		/// Timecode text for the In point, starting at "00:00:00:00"; it is parsed with
		/// RT_Conv.String2RT when files are added.
		/// </summary>
		private System.Windows.Forms.ToolStripTextBox tstbIn;
		private System.Windows.Forms.ToolStripLabel toolStripLabel2;
		private System.Windows.Forms.ToolStripTextBox tstbOut;
		private System.Windows.Forms.ToolStripButton tsbnInOut;
		private System.Windows.Forms.ToolStripLabel toolStripLabel3;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		/// <summary>
		/// A check-on-click toggle; while it is checked, new files get the In/Out range from the
		/// two boxes.
		/// </summary>
		private System.Windows.Forms.ToolStripButton tschInOut;
   
        
        /// <summary>
        /// Image 0 marks the row of the current file in UpdateCurrentFile.
        /// </summary>
        private System.Windows.Forms.ImageList imageList1;
	}
}
