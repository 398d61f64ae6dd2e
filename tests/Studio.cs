using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// One X display and one set of forms: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PlayoutStudio.Tests
{
	/// <summary>
	/// Drives the studio as a user does: MainForm as Program starts it, toolbar clicks, drops, and
	/// answers to the message boxes and file dialogs it opens. Media is made with ffmpeg.
	/// </summary>
	static class Studio
	{
		static readonly string s_dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "playout-tests-" + Process.GetCurrentProcess().Id)).FullName;

		public static MainForm Start(params string[] args)
		{
			MainForm main = new MainForm(args);
			main.Show();
			Application.DoEvents();
			return main;
		}

		/// <summary>
		/// A file made once by ffmpeg from the given input and output options.
		/// </summary>
		public static string Media(string name, string options)
		{
			string path = Path.Combine(s_dir, name);
			if (!File.Exists(path))
			{
				Process p = Process.Start(new ProcessStartInfo("ffmpeg", "-v error -y " + options + " \"" + path + "\"") { UseShellExecute = false });
				p.WaitForExit();
				Assert.Equal(0, p.ExitCode);
			}
			return path;
		}

		// 2 s, 320x240 at 25 fps, 4:3, 48 kHz stereo 16 bit.
		public static string Clip(string name = "clip.avi")
		{
			return Media(name, "-f lavfi -i testsrc=duration=2:size=320x240:rate=25 -f lavfi -i sine=duration=2:sample_rate=48000 -ac 2 -c:v mpeg4 -c:a pcm_s16le");
		}

		public static string Text(string name, string content)
		{
			string path = Path.Combine(s_dir, name);
			File.WriteAllText(path, content);
			return path;
		}

		public static string TempPath(string name)
		{
			return Path.Combine(s_dir, name);
		}

		public static void Click(Control form, string item)
		{
			form.Controls.OfType<ToolStrip>().SelectMany(s => s.Items.Cast<ToolStripItem>()).First(i => i.Name == item).PerformClick();
			Application.DoEvents();
		}

		public static object Call(object target, string method, params object[] args)
		{
			return target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);
		}

		public static void Drop(MainForm main, params string[] files)
		{
			Call(main.m_fmPlaylist, "listFiles_DragDrop", main.m_fmPlaylist.listFiles,
				new DragEventArgs(new DataObject(DataFormats.FileDrop, files), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
		}

		public static List<string> Row(ListViewItem item)
		{
			return item.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToList();
		}

		static readonly FieldInfo s_msgboxText = typeof(MessageBox).Assembly.GetType("System.Windows.Forms.MessageBox+MessageBoxForm")
			.GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);

		/// <summary>
		/// Runs the action and answers the first modal message box, or file dialog, that it opens.
		/// </summary>
		static void WhenShown(bool messageBox, Action<Form> answer, Action action)
		{
			Timer timer = new Timer();
			timer.Interval = 100;
			timer.Tick += (s, e) =>
			{
				Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && (f.GetType() == s_msgboxText.DeclaringType) == messageBox);
				if (box == null)
					return;
				timer.Stop();
				answer(box);
			};
			timer.Start();
			try
			{
				action();
			}
			finally
			{
				timer.Dispose();
			}
		}

		/// <summary>
		/// The caption and text of the message box the action shows, or null when it shows none.
		/// </summary>
		public static string Message(Action action)
		{
			string text = null;
			WhenShown(true, box =>
			{
				text = box.Text + ": " + s_msgboxText.GetValue(box);
				box.Close();
			}, action);
			return text;
		}

		/// <summary>
		/// Types the file name (several in quotes) into the file dialog the action opens, and accepts it.
		/// </summary>
		public static void PickFile(string fileName, Action action)
		{
			WhenShown(false, dialog =>
			{
				dialog.Controls.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = fileName;
				((Button)dialog.AcceptButton).PerformClick();
			}, action);
		}
	}
}
