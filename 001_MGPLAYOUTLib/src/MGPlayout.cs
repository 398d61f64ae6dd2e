/*
 * Declares the COM interop surface of a media playout engine, so managed code can drive the native
 * engine through plain calls. The structs copy native memory layouts field by field. The enums
 * carry the native integer values. The ComImport interfaces map each method, in declaration order,
 * onto a slot of the native vtable after the three IUnknown methods. A failing HRESULT from any of
 * these void methods surfaces as a managed exception, because none of them opts into PreserveSig.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Permissions;

namespace MGPLAYOUTLib
{
    /// <summary>
    /// Field order and Pack=8 must match the native struct, because the marshaler copies by offset
    /// and any reordering shifts every later field.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = System.Runtime.InteropServices.CharSet.Ansi, Pack = 8)]
    public struct MGO_INFO
    {

        /// <summary>
        /// The marshaler passes this as an IUnknown pointer, and the runtime holds the managed
        /// wrapper's reference on it.
        /// </summary>
        [MarshalAs(UnmanagedType.IUnknown)]
        public object pInputSink;

        public eMGState eState;

        public int nWidth;

        public int nHeight;

        /// <summary>
        /// The double is aligned to 8. On 64-bit, pInputSink takes bytes 0-7, the three ints end at
        /// 20, four padding bytes follow, and dblFPS starts at 24. On 32-bit it starts at 16 with
        /// no padding.
        /// </summary>
        public double dblFPS;

        public int nFCC;

        public int nFreq;

        public int nChannels;

        public int nBits;

        /// <summary>
        /// The BSTR pointer itself, kept as an IntPtr (same size) because Mono cannot marshal a BSTR
        /// field inside a struct; Marshal.PtrToStringBSTR reads it.
        /// </summary>
        public IntPtr bsObjectName;
    }

    [StructLayout(LayoutKind.Sequential, CharSet = System.Runtime.InteropServices.CharSet.Ansi, Pack = 8)]
    public struct AUD_PROPS
    {

        /// <summary>
        /// The three ints make a 12-byte struct, so Pack has no effect here.
        /// </summary>
        public int nSamplesPerSec;

        public int nChannels;

        public int nBitsPerSample;
    }

    /// <summary>
    /// The coclass interfaces: the default interface of each engine class.
    /// </summary>
    [ComImport()]
    [Guid("83D38460-451C-4888-A3FC-2DCD544000CE")]
    [CoClass(typeof(CoMGPlayoutClass))]
    public interface CoMGPlayout : IMGPlayout
    {
    }

    /// <summary>
    /// This interface has the same IID as CoMGPlayout and IMGPlayout but names a different coclass.
    /// "new CoPlayoutFileSrc()" therefore creates a different engine object behind the same
    /// interface.
    /// </summary>
    [ComImport()]
    [Guid("83D38460-451C-4888-A3FC-2DCD544000CE")]
    [CoClass(typeof(CoPlayoutFileSrcClass))]
    public interface CoPlayoutFileSrc : IMGPlayout
    {
    }

    /// <summary>
    /// The event interface of IMGEvents; nothing subscribes to its event, so it declares no member.
    /// </summary>
    [ComVisible(false)]
    public interface IMGEvents_Event
    {
    }

    /// <summary>
    /// The vtable slot order follows the order of these four declarations, so inserting or
    /// reordering methods would call the wrong native function.
    /// </summary>
    [ComImport()]
    [Guid("4D4C7960-473F-4AD5-A5C2-428FE0C8E03E")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IMGPlugins
    {

        /// <summary>
        /// The string is marshaled as a newly allocated BSTR that is freed after the call returns.
        /// </summary>
        void AddFilter([In] eMGFilterType _eType, [MarshalAs(UnmanagedType.IUnknown), In] object _pFilter, [MarshalAs(UnmanagedType.BStr), In] string _bsName);

        void RemoveFilter([In] eMGFilterType _eType, [In] int _nIndex);

        void GetFiltersCount([In] eMGFilterType _eType, out int _pnCount);

        /// <summary>
        /// The native side allocates the returned BSTR. The marshaler converts it to a managed
        /// string and frees it, and returns the filter as a runtime-callable wrapper.
        /// </summary>
        void GetFilter([In] eMGFilterType _eType, [In] int _nIndex, [MarshalAs(UnmanagedType.IUnknown)] out object _ppFilter, [MarshalAs(UnmanagedType.BStr)] out string _pbsName);
    }

    [ComImport()]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("83D38460-451C-4888-A3FC-2DCD544000CE")]
    public interface IMGPlayout : IMGFileSourceBase
    {

        /// <summary>
        /// A ComImport interface's vtable holds only the members declared in its own body.
        /// Redeclaring these two with new gives them the first two slots here, and new only hides
        /// the same-named base members.
        /// </summary>
        new void SetOutputProps([In] ref VID_PROPS _pVidProps, [In] ref AUD_PROPS _pAudProps);

        new void GetOutputProps(out VID_PROPS _pVidProps, out AUD_PROPS _pAudProps);

        void GetFileOutputProps(out VID_PROPS _pVidProps, out AUD_PROPS _pAudProps);

        /// <summary>
        /// Flags cross as 32-bit ints, not bool, so the value passes through without bool
        /// marshaling. Zero means off.
        /// </summary>
        void KeepRate([In] int _bKeep);

        void IsRateKeeped(out int _pbKeep);

        void AllowReversePlayback([In] int _bReverse);

        void IsReversePlaybackAllowed(out int _pbAllowed);

        void SoftPause();

        void SoftPlay();

        void IsSoftPause(out int _pbPause);

        void GetPauseTime(out long _prtPaused);

        /// <summary>
        /// Returns the pause time as a double, where GetPauseTime returns a long.
        /// </summary>
        void GetPauseTimeVB(out double _pdblPaused);

        void GetVideoFrame([In] long _rtTime, out int _plHandle);

        void GetVideoFrameVB([In] double _dblTime, out int _plHandle);

        void AddFile([MarshalAs(UnmanagedType.BStr), In] string _bsName, out int _pnIndex);

        void GetFileCount(out int _pnCount);

        void GetFileName([In] int _nIndex, [MarshalAs(UnmanagedType.BStr)] out string _pbsFileName);

        void GetFileStartTime([In] int _nIndex, out long _prtStart);

        void RemoveFile([In] int _nIndex);

        void ChangeFileOrder([In] int _nIndex, [In] int _nOffset);

        void SetPlayedFile([In] int _nIndex);

        void GetPlayedFile(out int _pnIndex);

        void SetSeekingFile([In] int _nIndex);

        void GetSeekingFile(out int _pnIndex);

        void SetListMode([In] eMGListMode _eListMode, [In] int _bFileThroughSeeking);

        void GetListMode(out eMGListMode _peListMode, out int _pbFileThroughSeeking);

        void SetPlayingMode([In] eMGPlayingMode _eMode, [In] int _bLoop);

        void GetPlayingMode(out eMGPlayingMode _peMode, out int _pbLoop);

        void SaveList([MarshalAs(UnmanagedType.BStr)] out string _pbsContent);

        void LoadList([MarshalAs(UnmanagedType.BStr), In] string _bsContent);

        /// <summary>
        /// Both times pass as pointers to long, unlike SetInOutVB, which passes doubles by value.
        /// </summary>
        void SetInOut([In] int _nIndex, [In] ref long _prtIn, [In] ref long _prtOut);

        void GetInOut([In] int _nIndex, out long _prtIn, out long _prtOut);

        void SetInOutVB([In] int _nIndex, [In] double _dblIn, [In] double _dblOut);

        void GetInOutVB([In] int _nIndex, out double _pdblIn, out double _pdblOut);

        void GetFileStartTimeVB([In] int _nIndex, out double _pdblStart);

        void PrePlayFile([In] int _nIndex);

        /// <summary>
        /// The window handle crosses as a 32-bit int. The returned object is an IUnknown wrapper,
        /// and casting it to an interface such as IMGPreview performs QueryInterface.
        /// </summary>
        void CreateFilePreview([In] int _nIndex, [In] int _lHwnd, [MarshalAs(UnmanagedType.IUnknown)] out object _ppFileSource);

        void GetVideoFrame2([In] int _nIndex, [In] long _rtOffset, out int _plHandle);
    }

    /// <summary>
    /// Four 4-byte ints give the 16-byte Win32 RECT layout used by SetWindowRect and GetWindowRect.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = System.Runtime.InteropServices.CharSet.Ansi, Pack = 4)]
    public struct tagRECT
    {

        public int left;

        public int top;

        public int right;

        public int bottom;
    }

    [ComImport()]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("4D4C7940-473F-4AD5-A5C2-428FE0C8E03E")]
    public interface IMGPreview
    {

        void EnableVideo([In] int _nIndex, [In] int _bEnable);

        void IsVideoEnabled([In] int _nIndex, out int _pbEnable);

        void SetOutputWindow([In] int _nIndex, [In] int _hWndPreview, [In] int _hWndNotify);

        void GetOutputWindow([In] int _nIndex, out int _phWndPreview, out int _phWndNotify);

        void SetWindowRect([In] int _nIndex, [In] ref tagRECT _rcOutput);

        void GetWindowRect([In] int _nIndex, out tagRECT _rcOutput);

        void KeepAspect([In] int _nIndex, [In] int _bKeep);

        void IsAspectKeeped([In] int _nIndex, out int _pbKeep);

        void FullScreen([In] int _nIndex, [In] int _bFullScreen);

        void IsFullScreen([In] int _nIndex, out int _pbFullScreen);

        void SetPreviewDeinterlace([In] int _nIndex, [In] eMGPreviewDeinterlace _eDeinterlace);

        void GetPreviewDeinterlace([In] int _nIndex, out eMGPreviewDeinterlace _peDeinterlace);

        void EnableAudio([In] int _nIndex, [In] int _bEnable);

        void IsAudioEnabled([In] int _nIndex, out int _pbEnable);

        void SetAudioVolume([In] int _nIndex, [In] int _nChannel, [In] double _dblLevel);

        void GetAudioVolume([In] int _nIndex, [In] int _nChannel, out double _pdblLevel);
    }

    /// <summary>
    /// The offsets work out as follows. fccType is at 0, nWidth at 4, nHeight at 8, nInterlace at
    /// 12, the two shorts at 16 and 18, and nKeepAspect at 20. That places dblRate at 24, already
    /// 8-aligned, for 32 bytes in total.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = System.Runtime.InteropServices.CharSet.Ansi, Pack = 8)]
    public struct VID_PROPS
    {

        public int fccType;

        public int nWidth;

        public int nHeight;

        public int nInterlace;

        /// <summary>
        /// These are 2-byte fields. Widening them to int would move nKeepAspect and dblRate out of
        /// step with the native struct.
        /// </summary>
        public short nAspectX;

        public short nAspectY;

        public int nKeepAspect;

        public double dblRate;
    }

    /// <summary>
    /// This is the DirectShow IMediaSeeking interface, under its standard IID and with its standard
    /// method order. Positions are in 100-nanosecond units under the default time format.
    /// </summary>
    [ComImport()]
    [Guid("36B73880-C2C8-11CF-8B46-00805F6CEF60")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IMediaSeeking
    {

        void GetCapabilities(out uint pCapabilities);

        void CheckCapabilities([In, Out] ref uint pCapabilities);

        void IsFormatSupported([In] ref System.Guid pFormat);

        void QueryPreferredFormat(out System.Guid pFormat);

        void GetTimeFormat(out System.Guid pFormat);

        void IsUsingTimeFormat([In] ref System.Guid pFormat);

        void SetTimeFormat([In] ref System.Guid pFormat);

        void GetDuration(out long pDuration);

        void GetStopPosition(out long pStop);

        void GetCurrentPosition(out long pCurrent);

        void ConvertTimeFormat(out long pTarget, [In] ref System.Guid pTargetFormat, [In] long Source, [In] ref System.Guid pSourceFormat);

        /// <summary>
        /// Both positions pass by reference, so the object can write back the positions it actually
        /// set. Each flag word selects how its position is read.
        /// </summary>
        void SetPositions([In, Out] ref long pCurrent, [In] uint dwCurrentFlags, [In, Out] ref long pStop, [In] uint dwStopFlags);

        void GetPositions(out long pCurrent, out long pStop);

        void GetAvailable(out long pEarliest, out long pLatest);

        void SetRate([In] double dRate);

        void GetRate(out double pdRate);

        void GetPreroll(out long pllPreroll);
    }

    /// <summary>
    /// Marshaled as a plain int inside MGO_INFO, so each value must equal the native state number.
    /// </summary>
    public enum eMGState
    {

        eMGS_NotInit = 0,

        eMGS_NotReady = 1,

        eMGS_Stopped = 2,

        eMGS_Paused = 3,

        eMGS_Running = 4,

        eMGS_Switch = 5,
    }

    public enum eMGFilterType
    {

        eMGFT_Audio = 0,

        eMGFT_Video = 1,

        eMGFT_Both = 2,
    }

    public enum eMGListMode
    {

        eMGLM_None = 0,

        eMGLM_PreLoad = 1,

        eMGLM_AllLoad = 2,
    }

    public enum eMGPlayingMode
    {

        eMGPM_Continue = 0,

        eMGPM_Shuffle = 1,
    }

    /// <summary>
    /// The IMediaSeeking positioning flags passed to SetPositions.
    /// </summary>
    public enum eMGSeekFlags
    {

        /// <summary>
        /// This equals the absolute-positioning flag of IMediaSeeking, so SetPositions treats the
        /// position as an absolute time rather than an offset.
        /// </summary>
        MG_SF_ABSOLUTE_POSITION = 1,
    }

    public enum eMGPreviewDeinterlace
    {

        eMGPD_None = 0,

        eMGPD_OneField = 1,

        eMGPD_DoubleRate = 2,
    }
}
