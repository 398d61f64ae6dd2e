/*
 * Tests the title-and-graphics form by clicking its toolstrip buttons and editing items through
 * the properties grid, then check that the ListView rows and the picture mixer's items stay in the
 * same order with matching properties. Each test starts its own MainForm and disposes it at the
 * end. Each row's Tag holds the mixer cookie, which is used to read back OVERLAY_PROPS.
 */
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using PICTUREMIXERLib;
using Xunit;

namespace PlayoutStudio.Tests
{
	public class TnGTests
	{
		/// <summary>
		/// Gets the item count, then reads each name by index, which gives the mixer's own order
		/// for comparison with the list.
		/// </summary>
		static string[] MixerNames(MainForm main)
		{
			CoPictureMixerClass pm = main.GetTnGOverlay();
			int count;
			pm.GetItemCount2(out count);
			return Enumerable.Range(0, count).Select(i =>
			{
				int cookie;
				string name;
				ITEM_TYPE type;
				pm.GetItemInfo2(i, out cookie, out name, out type);
				return name;
			}).ToArray();
		}

		static void Focus(ListView list, int index)
		{
			list.Items[index].Focused = true;
			list.Items[index].Selected = true;
			// Processes pending window messages so the form reacts to the new selection before the
			// next button click or property edit.
			Application.DoEvents();
		}

		[Fact]
		public void AddTextAndImagesMoveAndRemoveItems()
		{
			using (MainForm main = Studio.Start())
			{
				TnGForm tng = main.m_fmTnG;
				string pic = Studio.Media("pic.bmp", "-f lavfi -i testsrc=size=64x48 -frames:v 1");
				string pic2 = Studio.Media("pic2.bmp", "-f lavfi -i testsrc=size=32x24 -frames:v 1");
				Studio.Click(tng, "tsbnAddText");
				Studio.Click(tng, "tsbnAddText");
				// One quoted, space-separated string selects both images, so a single click adds
				// both.
				Studio.PickFile("\"" + pic + "\" \"" + pic2 + "\"", () => Studio.Click(tng, "tsbnAddImage"));

				ListView list = tng.listItems;
				Assert.Equal(new[] { "Text # 1", "Text # 2", "pic.bmp", "pic2.bmp" }, list.Items.Cast<ListViewItem>().Select(i => i.Text));
				// Columns 1 and 3 hold position and movement, both "0;0" for new text. Column 2
				// holds the measured size, which must be nonzero.
				Assert.Equal(new[] { "0;0", "0;0" }, new[] { list.Items[0].SubItems[1].Text, list.Items[0].SubItems[3].Text });
				Assert.Matches("^[1-9][0-9]*;[1-9][0-9]*$", list.Items[0].SubItems[2].Text);
				Assert.Equal("64;48", list.Items[2].SubItems[2].Text);
				// The mixer names image items by their full path, while the list shows only the
				// file name.
				Assert.Equal(new[] { "Text # 1", "Text # 2", pic, pic2 }, MixerNames(main));
				OVERLAY_PROPS op;
				main.GetTnGOverlay().GetItemProps((int)list.Items[3].Tag, out op);
				Assert.Equal(1, op.bShow);

				// A file that is not an image produces an error message and adds no row.
				string message = Studio.Message(() => Studio.PickFile(Studio.Text("bad.bmp", "not an image"), () => Studio.Click(tng, "tsbnAddImage")));
				Assert.StartsWith("Error: Error Add image:", message);
				Assert.Equal(4, list.Items.Count);

				Focus(list, 0);
				// Up on the top row leaves it in place, and Down then moves it to index 1. The
				// selection follows the moved row.
				Studio.Click(tng, "tsbnUp");
				Studio.Click(tng, "tsbnDown");
				Assert.Equal(new[] { "Text # 2", "Text # 1", pic, pic2 }, MixerNames(main));
				Assert.True(list.Items[1].Selected);

				Focus(list, 3);
				// Down on the last row has no effect. The next button removes the selected row,
				// and the selection moves to the new last row.
				Studio.Click(tng, "tsbnDown");
				Studio.Click(tng, "toolStripButton1");
				Assert.Equal(new[] { "Text # 2", "Text # 1", pic }, MixerNames(main));
				Assert.Equal(3, list.Items.Count);
				Assert.True(list.Items[2].Selected);
			}
		}

		[Fact]
		public void TextPropertiesReachTheMixerAndTheList()
		{
			using (MainForm main = Studio.Start())
			{
				TnGForm tng = main.m_fmTnG;
				Studio.Click(tng, "tsbnAddText");
				Studio.Click(tng, "tsbnAddText");
				Focus(tng.listItems, 0);
				PropertyGrid grid = main.m_fmProp.Controls.OfType<PropertyGrid>().Single();
				object item = grid.SelectedObject;
				PropertyDescriptorCollection props = TypeDescriptor.GetProperties(item);
				CoPictureMixerClass pm = main.GetTnGOverlay();
				OVERLAY_PROPS op;
				int cookie = (int)tng.listItems.Items[0].Tag;

				string size = tng.listItems.Items[0].SubItems[2].Text;
				props["Text"].SetValue(item, "A longer text");
				Assert.Equal("A longer text", tng.listItems.Items[0].Text);
				Assert.NotEqual(size, tng.listItems.Items[0].SubItems[2].Text);
				// The mixer receives the lines joined with "\n", while Text reads back only the
				// first line.
				props["Lines"].SetValue(item, new[] { "first", "second" });
				pm.GetItemProps(cookie, out op);
				Assert.Equal("first\nsecond", op.bsTextString);
				Assert.Equal("first", props["Text"].GetValue(item));

				props["Visible"].SetValue(item, false);
				props["Location"].SetValue(item, new Point(10, 20));
				props["Movement"].SetValue(item, new SizeF(1.5f, -2f));
				props["NoOffscreen"].SetValue(item, false);
				props["Alpha"].SetValue(item, (byte)128);
				props["BackColor"].SetValue(item, Color.FromArgb(0x80, 0x11, 0x22, 0x33));
				props["ForeColor"].SetValue(item, Color.FromArgb(0xFF, 0x44, 0x55, 0x66));
				pm.GetItemProps(cookie, out op);
				// Colors reach the mixer with the red and blue bytes swapped. For example, ARGB
				// 80,11,22,33 becomes 0x80332211.
				Assert.Equal(new[] { 0, 10, 20, 0, 128, unchecked((int)0x80332211), unchecked((int)0xFF665544) },
					new[] { op.bShow, op.nPosX, op.nPosY, op.bNoOffscreen, op.sAlphaValue, op.lBackColor, op.lForeColor });
				Assert.Equal(new[] { 1.5, -2.0 }, new[] { op.dblXDelta, op.dblYDelta });
				Assert.Equal(Color.FromArgb(0x80, 0x11, 0x22, 0x33), props["BackColor"].GetValue(item));
				Assert.Equal(new[] { "10;20", "1.5;-2" }, new[] { tng.listItems.Items[0].SubItems[1].Text, tng.listItems.Items[0].SubItems[3].Text });

				props["Outline"].SetValue(item, true);
				pm.GetItemProps(cookie, out op);
				// Turning on the outline gives it the back color's channels at full alpha, plus a
				// positive width.
				Assert.Equal(unchecked((int)0xFF332211), op.lOutColor);
				Assert.True(op.dblOutlineWidth > 0);

				props["Visible"].SetValue(item, true);
				Focus(tng.listItems, 1);
				Font font1 = new Font(FontFamily.GenericMonospace, 20f);
				TypeDescriptor.GetProperties(grid.SelectedObject)["Font"].SetValue(grid.SelectedObject, font1);
				Font font = new Font(FontFamily.GenericSansSerif, 30f, FontStyle.Bold);
				// Changing the font re-adds the item at the end of the mixer under a new cookie.
				// Its row moves last and stays selected, and its visibility and position carry
				// over.
				props["Font"].SetValue(item, font);
				Assert.Equal(new[] { "Text # 2", "first\nsecond" }, MixerNames(main));
				ListViewItem last = tng.listItems.Items[1];
				Assert.True(last.Selected);
				Assert.Same(font, props["Font"].GetValue(item));
				pm.GetItemProps((int)last.Tag, out op);
				Assert.Equal(new[] { 1, 10, 20 }, new[] { op.bShow, op.nPosX, op.nPosY });
				Assert.NotEqual(cookie, (int)last.Tag);
				Focus(tng.listItems, 0);
				// The other item keeps the font set on it separately.
				Assert.Same(font1, TypeDescriptor.GetProperties(grid.SelectedObject)["Font"].GetValue(grid.SelectedObject));
			}
		}
	}
}
