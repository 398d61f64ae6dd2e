using System.Runtime.InteropServices;

namespace PlayoutStudio
{
	/// <summary>
	/// The Win32 LOGFONT that Font.ToLogFont fills. CharSet.Auto matches the string form of the
	/// runtime's own call: UTF-16 on Windows, narrow under Mono.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
	public class CS_LOGFONTW
	{
		public int lfHeight;
		public int lfWidth;
		public int lfEscapement;
		public int lfOrientation;
		public int lfWeight;
		public byte lfItalic;
		public byte lfUnderline;
		public byte lfStrikeOut;
		public byte lfCharSet;
		public byte lfOutPrecision;
		public byte lfClipPrecision;
		public byte lfQuality;
		public byte lfPitchAndFamily;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
		public string lfFaceName;
	}
}
