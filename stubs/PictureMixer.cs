// Stand-in for the Texts & Graphics overlay mixer and its interop (PICTUREMIXERLib), outside code
// that can't be had here. It keeps the ordered item list for real: unique cookies, names, props,
// measured sizes, order, visibility and the switch of a replaced item. It draws nothing.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace PICTUREMIXERLib
{
	public enum ITEM_TYPE
	{
		ITEM_TYPE_IMAGE = 0,
		ITEM_TYPE_TEXT = 1,
	}

	public struct tagSIZE
	{
		public int cx;
		public int cy;
	}

	public struct TNG_LOGFONTW
	{
		public int lfHeight;
		public int lfWidth;
		public int lfOrientation;
		public int lfWeight;
		public byte lfItalic;
		public byte lfUnderline;
		public byte lfStrikeOut;
		public ushort[] lfFaceName;
	}

	public struct OVERLAY_PROPS
	{
		public string bsTextString;
		public int bShow;
		public short sAlphaValue;
		public int lForeColor;
		public int lBackColor;
		public int lOutColor;
		public double dblOutlineWidth;
		public int nPosX;
		public int nPosY;
		public double dblXDelta;
		public double dblYDelta;
		public int bNoOffscreen;
	}

	public interface IPictureMixerCallback
	{
		void OnFrameOverlay(int nCookie, ref OVERLAY_PROPS pProps, ref long pllStart, ref long pllEnd, ref long prtStart, ref long prtEnd);
	}

	public class CoPictureMixerClass
	{
		class Item
		{
			public int Cookie;
			public ITEM_TYPE Type;
			public string Name;
			public OVERLAY_PROPS Props;
			public tagSIZE Size;
			public Font Font;
		}

		List<Item> m_items = new List<Item>();
		int m_nLastCookie;

		Item Find(int nCookie)
		{
			Item item = m_items.Find(i => i.Cookie == nCookie);
			if (item == null)
				throw new ArgumentException("No item " + nCookie);
			return item;
		}

		int Add(Item item)
		{
			item.Cookie = ++m_nLastCookie;
			m_items.Add(item);
			return item.Cookie;
		}

		// A text item is named by its text and sized by it in the item's font.
		static void SetText(Item item)
		{
			item.Name = item.Props.bsTextString ?? "";
			using (Bitmap bmp = new Bitmap(1, 1))
			using (Graphics g = Graphics.FromImage(bmp))
			{
				SizeF size = g.MeasureString(item.Name, item.Font);
				item.Size.cx = (int)Math.Ceiling(size.Width);
				item.Size.cy = (int)Math.Ceiling(size.Height);
			}
		}

		public void AddOutlinedText(ITEM_TYPE eType, ref TNG_LOGFONTW pFont, int nOptions, ref OVERLAY_PROPS pProps, ref tagSIZE pSize, out int pnCookie)
		{
			string face = new string(pFont.lfFaceName.TakeWhile(c => c != 0).Select(c => (char)c).ToArray());
			FontStyle style = (pFont.lfWeight >= 700 ? FontStyle.Bold : 0) | (pFont.lfItalic != 0 ? FontStyle.Italic : 0)
				| (pFont.lfUnderline != 0 ? FontStyle.Underline : 0) | (pFont.lfStrikeOut != 0 ? FontStyle.Strikeout : 0);
			Item item = new Item();
			item.Type = eType;
			item.Props = pProps;
			item.Font = new Font(face, Math.Max(1, Math.Abs(pFont.lfHeight)), style, GraphicsUnit.Pixel);
			SetText(item);
			pSize = item.Size;
			pnCookie = Add(item);
		}

		public void AddImage2(string bsFileName, int nPosX, int nPosY, ref tagSIZE pSize, out int pnCookie)
		{
			Item item = new Item();
			using (Image image = Image.FromFile(bsFileName))
			{
				item.Size.cx = image.Width;
				item.Size.cy = image.Height;
			}
			item.Type = ITEM_TYPE.ITEM_TYPE_IMAGE;
			item.Name = bsFileName;
			item.Props.bsTextString = bsFileName;
			item.Props.sAlphaValue = 255;
			// -1 places the image at the default spot, the top-left corner.
			item.Props.nPosX = Math.Max(0, nPosX);
			item.Props.nPosY = Math.Max(0, nPosY);
			pSize = item.Size;
			pnCookie = Add(item);
		}

		public void GetItemCount2(out int pnCount)
		{
			pnCount = m_items.Count;
		}

		public void GetItemInfo2(int nIndex, out int pnCookie, out string pbsName, out ITEM_TYPE peType)
		{
			Item item = m_items[nIndex];
			pnCookie = item.Cookie;
			pbsName = item.Name;
			peType = item.Type;
		}

		public void GetItemProps(int nCookie, out OVERLAY_PROPS pProps)
		{
			pProps = Find(nCookie).Props;
		}

		public void GetItemSize(int nCookie, out tagSIZE pSize)
		{
			pSize = Find(nCookie).Size;
		}

		public void SetItemProps(int nCookie, ref OVERLAY_PROPS pProps, int nMask)
		{
			Item item = Find(nCookie);
			item.Props = pProps;
			if (item.Type == ITEM_TYPE.ITEM_TYPE_TEXT)
				SetText(item);
		}

		public void ShowItem2(int nCookie, int bShow)
		{
			Find(nCookie).Props.bShow = bShow;
		}

		public void SetItemPos2(int nCookie, int nPosX, int nPosY)
		{
			Item item = Find(nCookie);
			item.Props.nPosX = nPosX;
			item.Props.nPosY = nPosY;
		}

		public void SetItemMovement(int nCookie, double dblXDelta, double dblYDelta, int bNoOffscreen)
		{
			Item item = Find(nCookie);
			item.Props.dblXDelta = dblXDelta;
			item.Props.dblYDelta = dblYDelta;
			item.Props.bNoOffscreen = bNoOffscreen;
		}

		public void SetItemAlpha2(int nCookie, short sAlpha)
		{
			Find(nCookie).Props.sAlphaValue = sAlpha;
		}

		public void ChangeItemOrder(int nCookie, int nOffset)
		{
			Item item = Find(nCookie);
			int nIndex = m_items.IndexOf(item);
			m_items.RemoveAt(nIndex);
			m_items.Insert(Math.Max(0, Math.Min(nIndex + nOffset, m_items.Count)), item);
		}

		public void RemoveItem2(int nCookie)
		{
			m_items.Remove(Find(nCookie));
		}

		// The item switched to takes over the shown state of the one switched from, which is hidden.
		public void SwitchItems2(int nCookieFrom, int nCookieTo)
		{
			Item from = Find(nCookieFrom), to = Find(nCookieTo);
			to.Props.bShow = from.Props.bShow;
			from.Props.bShow = 0;
		}
	}
}
