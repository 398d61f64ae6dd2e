/*
 * Drives the playlist panel end to end. Each test starts a MainForm and drops ffmpeg-made files
 * onto the list through its drag-drop handler. It then presses toolbar buttons or calls key and
 * double-click handlers by name. Finally it checks the visible rows against the playout engine's
 * own file list, state and settings. Rows and engine entries are compared by bare file name, so
 * both must keep the same order after every move or removal.
 */
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using MGPLAYOUTLib;
using Xunit;

namespace PlayoutStudio.Tests
{
	public class PlaylistTests
	{
		[Fact]
		public void DroppedFilesAddRowsAndTheFirstInitialisesTheEngine()
		{
			using (MainForm main = Studio.Start())
			{
				string clip = Studio.Clip();
				Studio.Drop(main, clip, Studio.Clip("clip2.avi"));

				ListView list = main.m_fmPlaylist.listFiles;
				// The first row holds the name, the in and out points, its start in the list (zero
				// for the first row), a 2 s cell, the facts of the 2 s 25 fps clip, and the full
				// path.
				Assert.Equal(new[] { "clip.avi", "00:00:00:00", "00:00:02:00", "00:00:00:00", "00:00:02:00",
					"320x240@25.00p 4:3, 48.00 KHz stereo 16 Bit", clip }, Studio.Row(list.Items[0]));
				// The second row starts where the first clip ends, 2 s into the list.
				Assert.Equal("00:00:02:00", list.Items[1].SubItems[3].Text);

				// The first drop also set up the engine: stopped rather than uninitialised, aspect
				// kept and video shown on output 0, and one video filter that is the overlay
				// object itself.
				CoMGPlayoutClass player = main.GetPlayout();
				MGO_INFO info;
				player.GetInfo(out info);
				Assert.Equal(eMGState.eMGS_Stopped, info.eState);
				int keep, video, filters;
				player.IsAspectKeeped(0, out keep);
				player.IsVideoEnabled(0, out video);
				player.GetFiltersCount(eMGFilterType.eMGFT_Video, out filters);
				object filter;
				string name;
				player.GetFilter(eMGFilterType.eMGFT_Video, 0, out filter, out name);
				Assert.Equal(new[] { 1, 1, 1 }, new[] { keep, video, filters });
				Assert.Same(main.GetTnGOverlay(), filter);
				int preview, notify;
				player.GetOutputWindow(0, out preview, out notify);
				// Preview goes to the preview panel's window handle, and the shared timecode rate
				// is taken from the clip, 25 fps.
				Assert.Equal(main.m_fmPreview.panelVideo.Handle.ToInt32(), preview);
				Assert.Equal(25.0, RT_Conv.m_vidProps.dblRate);

				// There is one output choice per screen, enabled once media is loaded.
				Assert.Equal(Screen.AllScreens.Length, main.m_fmOutput.comboOutput.Items.Count);
				Assert.True(main.m_fmOutput.comboOutput.Enabled);
				Assert.True(main.m_fmOutput.checkOutput.Enabled);
			}
		}

		[Fact]
		public void AnUnreadableFileShowsTheErrorAndAddsNoRow()
		{
			using (MainForm main = Studio.Start())
			{
				string bad = Studio.Text("bad.avi", "not media");
				// Message returns the box caption, a colon and the box text, and closes the box so
				// the drop can return.
				string message = Studio.Message(() => Studio.Drop(main, bad));
				Assert.StartsWith("AlnoDex MG PlayoutStudio: It seems we cannot find a way to play back '" + bad + "'", message);
				Assert.Empty(main.m_fmPlaylist.listFiles.Items);
			}
		}

		/// <summary>
		/// Each clip is made from a 320x240 25 fps test picture and a 44.1 kHz tone. Top field
		/// first shows as PAL and bottom field first as NTSC. Dropping audio gives No Audio, and
		/// mapping only the tone gives a 0x0 picture at rate 0 with no aspect part.
		/// </summary>
		[Theory]
		[InlineData("tt.avi", "-vf setfield=tff -flags +ilme+ildct -top 1 -c:v mpeg2video -ac 1 -c:a pcm_s16le", "320x240@25.00i (PAL) 4:3, 44.10 KHz mono 16 Bit")]
		[InlineData("bb.avi", "-vf setfield=bff -flags +ilme+ildct -top 0 -c:v mpeg2video -an", "320x240@25.00i (NTSC) 4:3, No Audio")]
		[InlineData("sound.avi", "-map 1 -c:a pcm_s16le", "0x0@0.00p, 44.10 KHz mono 16 Bit")]
		public void RowPropsNameFieldOrderAspectAndAudio(string name, string options, string props)
		{
			using (MainForm main = Studio.Start())
			{
				Studio.Drop(main, Studio.Media(name, "-f lavfi -i testsrc=duration=1:size=320x240:rate=25 -f lavfi -i sine=duration=1:sample_rate=44100 " + options));
				Assert.Equal(props, main.m_fmPlaylist.listFiles.Items[0].SubItems[5].Text);
			}
		}

		static string[] Names(MainForm main)
		{
			return main.m_fmPlaylist.listFiles.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
		}

		/// <summary>
		/// Engine file names in engine order, stripped of their folder so they compare with the row
		/// names.
		/// </summary>
		static string[] EngineNames(MainForm main)
		{
			int count;
			main.GetPlayout().GetFileCount(out count);
			return Enumerable.Range(0, count).Select(i =>
			{
				string path;
				main.GetPlayout().GetFileName(i, out path);
				return Path.GetFileName(path);
			}).ToArray();
		}

		/// <summary>
		/// Index of the selected row, or -1. Single throws if more than one row is selected, so
		/// each call also checks that the selection stays single.
		/// </summary>
		static int Selected(MainForm main)
		{
			return main.m_fmPlaylist.listFiles.SelectedIndices.Cast<int>().DefaultIfEmpty(-1).Single();
		}

		[Fact]
		public void MoveUpAndDownKeepTheSelectionOnTheMovedRowWithinTheEnds()
		{
			using (MainForm main = Studio.Start())
			{
				Studio.Drop(main, Studio.Clip("a.avi"), Studio.Clip("b.avi"), Studio.Clip("c.avi"));
				ListView list = main.m_fmPlaylist.listFiles;

				// Moving the last row up swaps it with the middle one in both the list and the
				// engine, and the selection follows it to index 1. The middle row still starts 2 s
				// in because a.avi is still first.
				list.Items[2].Selected = true;
				Studio.Click(main.m_fmPlaylist, "tsbnUp");
				Assert.Equal(new[] { "a.avi", "c.avi", "b.avi" }, Names(main));
				Assert.Equal(Names(main), EngineNames(main));
				Assert.Equal(1, Selected(main));
				Assert.Equal("00:00:02:00", list.Items[1].SubItems[3].Text);

				// The first Down returns c.avi to the end; the second finds it already at the
				// bottom and changes nothing.
				Studio.Click(main.m_fmPlaylist, "tsbnDown");
				Studio.Click(main.m_fmPlaylist, "tsbnDown");
				Assert.Equal(new[] { "a.avi", "b.avi", "c.avi" }, EngineNames(main));
				Assert.Equal(2, Selected(main));

				list.Items[2].Selected = false;
				list.Items[0].Selected = true;
				// Up on the top row leaves the order alone and keeps that row selected.
				Studio.Click(main.m_fmPlaylist, "tsbnUp");
				Assert.Equal(new[] { "a.avi", "b.avi", "c.avi" }, EngineNames(main));
				Assert.Equal(0, Selected(main));
			}
		}

		[Fact]
		public void RemoveByButtonAndDeleteKeySelectsTheNextRowAndClearEmptiesAll()
		{
			using (MainForm main = Studio.Start())
			{
				Studio.Drop(main, Studio.Clip("a.avi"), Studio.Clip("b.avi"), Studio.Clip("c.avi"));
				ListView list = main.m_fmPlaylist.listFiles;

				list.Items[0].Selected = true;
				// Removing the first row selects the row that took its place, and c.avi now starts
				// 2 s in, after b.avi alone.
				Studio.Click(main.m_fmPlaylist, "tsbnRemove");
				Assert.Equal(new[] { "b.avi", "c.avi" }, EngineNames(main));
				Assert.Equal(new[] { "b.avi", "c.avi" }, Names(main));
				Assert.Equal(0, Selected(main));
				Assert.Equal("00:00:02:00", list.Items[1].SubItems[3].Text);

				list.Items[0].Selected = false;
				list.Items[1].Selected = true;
				// Deleting the last of two rows selects the one before it, since no row follows.
				Studio.Call(main.m_fmPlaylist, "listFiles_KeyDown", list, new KeyEventArgs(Keys.Delete));
				Assert.Equal(new[] { "b.avi" }, EngineNames(main));
				Assert.Equal(0, Selected(main));

				// Removing the only row leaves nothing selected.
				Studio.Click(main.m_fmPlaylist, "tsbnRemove");
				Assert.Empty(EngineNames(main));
				Assert.Equal(-1, Selected(main));

				Studio.Drop(main, Studio.Clip("a.avi"));
				// New empties the list and the engine, returns the engine to uninitialised, and
				// empties and disables the output controls.
				main.newToolStripButton.PerformClick();
				Assert.Empty(Names(main));
				Assert.Empty(EngineNames(main));
				MGO_INFO info;
				main.GetPlayout().GetInfo(out info);
				Assert.Equal(eMGState.eMGS_NotInit, info.eState);
				Assert.Empty(main.m_fmOutput.comboOutput.Items);
				Assert.False(main.m_fmOutput.checkOutput.Enabled);
			}
		}

		[Fact]
		public void SaveOpenAndTheCommandLineRestoreAPlaylist()
		{
			string saved = Studio.TempPath("saved.mlp");
			File.Delete(saved);
			using (MainForm main = Studio.Start())
			{
				Studio.Drop(main, Studio.Clip("a.avi"), Studio.Clip("b.avi"));
				// Times are in 100 ns units, so these are 1 s and 1.5 s. They are set on the
				// engine for the second file before saving, so the saved list must carry in and
				// out points taken from the engine.
				long rtIn = 10000000, rtOut = 15000000;
				main.GetPlayout().SetInOut(1, ref rtIn, ref rtOut);
				Studio.PickFile(saved, () => main.saveToolStripButton.PerformClick());
			}
			Assert.True(File.Exists(saved));

			using (MainForm main = Studio.Start())
			{
				// Opening restores both rows, the second with its 1 s in point, and fills the
				// output list as a drop does.
				Studio.PickFile(saved, () => main.openToolStripMenuItem.PerformClick());
				Assert.Equal(new[] { "a.avi", "b.avi" }, Names(main));
				Assert.Equal("00:00:01:00", main.m_fmPlaylist.listFiles.Items[1].SubItems[1].Text);
				Assert.NotEmpty(main.m_fmOutput.comboOutput.Items);
			}

			// A playlist path given as an argument is loaded at start. The 1.5 s out point shows
			// as 1 s and 12 frames at 25 fps.
			using (MainForm main = Studio.Start(saved))
			{
				Assert.Equal(new[] { "a.avi", "b.avi" }, Names(main));
				Assert.Equal("00:00:01:12", main.m_fmPlaylist.listFiles.Items[1].SubItems[2].Text);
			}
		}

		[Fact]
		public void AMalformedPlaylistShowsTheErrorMessage()
		{
			using (MainForm main = Studio.Start())
			{
				string bad = Studio.Text("bad.mlp", "<playlist><file path=");
				string message = Studio.Message(() => main.m_fmPlaylist.ReadPlayListAndUpdateWindow(bad));
				Assert.Equal("AlnoDex PlayuotStudio: Error load playlist from '" + bad + "' file. Check file format", message);
				// The truncated XML must raise the error box and add no row.
				Assert.Empty(main.m_fmPlaylist.listFiles.Items);
			}
		}

		[Fact]
		public void DoubleClickPlaysTheRowAndThePreviewFollowsIt()
		{
			using (MainForm main = Studio.Start())
			{
				string clip = Studio.Clip();
				Studio.Drop(main, Studio.Clip("a.avi"), clip);
				ListView list = main.m_fmPlaylist.listFiles;
				list.Items[1].Selected = true;
				Studio.Call(main.m_fmPlaylist, "listFiles_DoubleClick", list, System.EventArgs.Empty);

				// The playing row turns dim gray with image 0, while the other row stays white.
				Assert.Equal(System.Drawing.Color.DimGray, list.Items[1].BackColor);
				Assert.Equal(0, list.Items[1].ImageIndex);
				Assert.Equal(System.Drawing.Color.White, list.Items[0].BackColor);
				Assert.Equal(clip, main.m_fmPreview.labelFile.Text);
				// The position label ends with the clip's 2 s length, and its timer runs.
				Assert.EndsWith(" / 00:00:02:00", main.m_fmPreview.labelPosCur.Text);
				Assert.True(main.m_fmPreview.timerPos.Enabled);
				string start = main.m_fmPreview.labelPosCur.Text;
				// About half a second of pumped messages lets the timer tick, so the label changes
				// only if playback moves.
				for (int i = 0; i < 10; i++)
				{
					Thread.Sleep(50);
					Application.DoEvents();
				}
				Assert.NotEqual(start, main.m_fmPreview.labelPosCur.Text);

				CoMGPlayoutClass player = main.GetPlayout();
				int keep, video, loop;
				eMGPlayingMode mode;
				// Each click toggles one setting. Loop ends on, while aspect keeping and video on
				// output 0, both on after a drop, end off.
				Studio.Click(main.m_fmPreview, "tscheckLoop");
				Studio.Click(main.m_fmPreview, "tscheckKeepAspect");
				Studio.Click(main.m_fmPreview, "tscheckPreview");
				player.GetPlayingMode(out mode, out loop);
				player.IsAspectKeeped(0, out keep);
				player.IsVideoEnabled(0, out video);
				Assert.Equal(new[] { 1, 0, 0 }, new[] { loop, keep, video });
			}
		}

		[Fact]
		public void FilePropertiesShowItsFactsAndEditInAndOutAsTimecode()
		{
			using (MainForm main = Studio.Start())
			{
				Studio.Drop(main, Studio.Clip());
				ListViewItem row = main.m_fmPlaylist.listFiles.Items[0];
				row.Selected = true;
				// DoEvents lets the properties panel pick up the newly selected row.
				Application.DoEvents();
				PropertyGrid grid = main.m_fmProp.Controls.OfType<PropertyGrid>().Single();
				var props = System.ComponentModel.TypeDescriptor.GetProperties(grid.SelectedObject);
				string[] facts = { "Name", "Resolution", "Interlace", "Aspect", "Frame-Rate", "Audio", "Duration" };
				// Each fact is found by its display name and turned to text through its own
				// converter, as the grid would show it.
				Assert.Equal(new[] { "clip.avi", "320x240", "Progressive", "4:3", "25.00", "48.00 KHz stereo 16 Bit", "00:00:02:00" },
					facts.Select(f => props.Cast<System.ComponentModel.PropertyDescriptor>().Single(p => p.DisplayName == f))
						.Select(p => p.Converter.ConvertToString(p.GetValue(grid.SelectedObject))));

				// At 25 fps, 10 frames is 0.4 s, or 4,000,000 in 100 ns units. 1s12f is 1 s plus
				// 12 frames, 1.48 s, or 14,800,000. Both edits reach the engine and come back to
				// the row as timecode.
				props["In"].SetValue(grid.SelectedObject, props["In"].Converter.ConvertFromString("00:00:00:10"));
				props["Out"].SetValue(grid.SelectedObject, props["Out"].Converter.ConvertFromString("1s12f"));
				long rtIn, rtOut;
				main.GetPlayout().GetInOut(0, out rtIn, out rtOut);
				Assert.Equal(new[] { 4000000L, 14800000L }, new[] { rtIn, rtOut });
				Assert.Equal("00:00:00:10", row.SubItems[1].Text);
				Assert.Equal("00:00:01:12", row.SubItems[2].Text);
			}
		}

		[Fact]
		public void OutputSwitchesFullScreenOnTheChosenScreenAndClearDisablesIt()
		{
			using (MainForm main = Studio.Start())
			{
				Studio.Drop(main, Studio.Clip());
				CoMGPlayoutClass player = main.GetPlayout();
				int full;
				// Checking output turns full screen on for output 0, and unchecking turns it off.
				Studio.Click(main.m_fmOutput, "checkOutput");
				player.IsFullScreen(0, out full);
				Assert.Equal(1, full);
				Studio.Click(main.m_fmOutput, "checkOutput");
				player.IsFullScreen(0, out full);
				Assert.Equal(0, full);

				Studio.Click(main.m_fmOutput, "checkOutput");
				// Clearing the playlist while output is on turns full screen off, unchecks the box
				// and disables the screen choice.
				Studio.Click(main.m_fmPlaylist, "tsbnClear");
				player.IsFullScreen(0, out full);
				Assert.Equal(0, full);
				Assert.False(main.m_fmOutput.checkOutput.Checked);
				Assert.False(main.m_fmOutput.comboOutput.Enabled);
			}
		}
	}
}
