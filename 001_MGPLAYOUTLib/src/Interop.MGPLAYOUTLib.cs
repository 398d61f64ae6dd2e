/*
 * Wraps a native COM playout object so that managed code can create it with new and call it like
 * an ordinary class. The runtime builds a runtime-callable wrapper around the registered object
 * and routes each call through the interface that the member implements. The class keeps no
 * managed state, because every member is an extern stub whose body the runtime supplies, so all
 * playlist, timing, preview and filter state lives in the native object. Parameters are marshaled
 * according to their attributes, with BSTR strings and IUnknown objects converted at the boundary.
 * A failing HRESULT from any call surfaces as an exception rather than a return value, and native
 * events reach managed handlers through the declared source interface.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace MGPLAYOUTLib
{
    /// <summary>
    /// The Guid is the class identifier the runtime passes to COM creation when new
    /// CoMGPlayoutClass() runs, so it must match the registered native class. The
    /// ComSourceInterfaces string lists event interfaces separated by nulls and ended by a double
    /// null. The runtime uses it to link handlers added through IMGEvents_Event to the native
    /// object's connection point.
    /// </summary>
    [Guid("A1453170-CA51-41FA-A90F-458AB1DBEBE6")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ComImport]
    [ComSourceInterfaces("MGPLAYOUTLib.IMGEvents\0\0")]
    [ClassInterface(ClassInterfaceType.None)]
    public class CoMGPlayoutClass : IMGPlayout, CoMGPlayout, IMGObject, IMGPreview, IMGPlugins, IMediaSeeking, IMGEvents_Event
    {
        /// <summary>
        /// Both structures are passed by reference as input, so the native side receives pointers
        /// to the caller's values. GetOutputProps reads the same pair back through out parameters.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual void SetOutputProps([In] ref VID_PROPS _pVidProps, [In] ref AUD_PROPS _pAudProps);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual void GetOutputProps(out VID_PROPS _pVidProps, out AUD_PROPS _pAudProps);
        /// <summary>
        /// Fills the same two structure types as GetOutputProps, but through a separate call.
        /// Because the parameters are out-only, whatever the caller's variables held is not sent.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual void GetFileOutputProps(out VID_PROPS _pVidProps, out AUD_PROPS _pAudProps);
        /// <summary>
        /// The flag crosses as a plain 32-bit int rather than a marshaled bool, so callers pick the
        /// numeric value themselves. IsRateKeeped returns the value the same way, as an int.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual void KeepRate([In] int _bKeep);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual void IsRateKeeped(out int _pbKeep);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual void AllowReversePlayback([In] int _bReverse);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual void IsReversePlaybackAllowed(out int _pbAllowed);
        /// <summary>
        /// SoftPause, SoftPlay and IsSoftPause form a trio separate from Pause and Stop further
        /// down. The query returns its answer as an int through an out parameter.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual void SoftPause();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual void SoftPlay();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual void IsSoftPause(out int _pbPause);
        /// <summary>
        /// GetPauseTime reports through a 64-bit long, while GetPauseTimeVB gives the same query a
        /// double out parameter. The wrapper does no conversion between the two.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual void GetPauseTime(out long _prtPaused);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual void GetPauseTimeVB(out double _pdblPaused);
        /// <summary>
        /// The frame comes back only as a 32-bit int in _plHandle. GetVideoFrameVB takes the time
        /// as a double, and GetVideoFrame2 selects a file index plus a long offset.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual void GetVideoFrame([In] long _rtTime, out int _plHandle);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual void GetVideoFrameVB([In] double _dblTime, out int _plHandle);
        /// <summary>
        /// The name is marshaled as a BSTR that the marshaler allocates for the call and frees
        /// afterwards. The position the native list assigned comes back through _pnIndex.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual void AddFile([In][MarshalAs(UnmanagedType.BStr)] string _bsName, out int _pnIndex);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual void GetFileCount(out int _pnCount);
        /// <summary>
        /// The native side allocates the returned BSTR, and the marshaler copies it into a managed
        /// string and frees the native copy, so callers have nothing to release.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual void GetFileName([In] int _nIndex, [MarshalAs(UnmanagedType.BStr)] out string _pbsFileName);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual void GetFileStartTime([In] int _nIndex, out long _prtStart);
        /// <summary>
        /// RemoveFile, ChangeFileOrder and the index setters and getters all address playlist
        /// entries by int index. Any failure the native side reports for an index comes back as an
        /// exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual void RemoveFile([In] int _nIndex);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual void ChangeFileOrder([In] int _nIndex, [In] int _nOffset);
        /// <summary>
        /// The played file and the seeking file are exchanged through separate setter and getter
        /// pairs, each taking its own index.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual void SetPlayedFile([In] int _nIndex);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual void GetPlayedFile(out int _pnIndex);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual void SetSeekingFile([In] int _nIndex);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual void GetSeekingFile(out int _pnIndex);
        /// <summary>
        /// Passes the enum and an int flag together in one call, and GetListMode returns both as
        /// out parameters. A caller changing one value must therefore supply the other as well;
        /// SetPlayingMode works the same way.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual void SetListMode([In] eMGListMode _eListMode, [In] int _bFileThroughSeeking);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual void GetListMode(out eMGListMode _peListMode, out int _pbFileThroughSeeking);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual void SetPlayingMode([In] eMGPlayingMode _eMode, [In] int _bLoop);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual void GetPlayingMode(out eMGPlayingMode _peMode, out int _pbLoop);
        /// <summary>
        /// The whole list travels as a single BSTR. SaveList hands back a native-allocated string
        /// that the marshaler copies and frees, and LoadList sends its string the same way AddFile
        /// does.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual void SaveList([MarshalAs(UnmanagedType.BStr)] out string _pbsContent);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual void LoadList([In][MarshalAs(UnmanagedType.BStr)] string _bsContent);
        /// <summary>
        /// Both bounds go by reference but are marked In. SetInOutVB carries the same call with
        /// doubles by value, and the Get pair returns the bounds as out parameters.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual void SetInOut([In] int _nIndex, [In] ref long _prtIn, [In] ref long _prtOut);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual void GetInOut([In] int _nIndex, out long _prtIn, out long _prtOut);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual void SetInOutVB([In] int _nIndex, [In] double _dblIn, [In] double _dblOut);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual void GetInOutVB([In] int _nIndex, out double _pdblIn, out double _pdblOut);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual void GetFileStartTimeVB([In] int _nIndex, out double _pdblStart);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual void PrePlayFile([In] int _nIndex);
        /// <summary>
        /// The preview source comes back as an IUnknown-based runtime-callable wrapper typed as
        /// object. Casting it to a COM interface makes the runtime query the native object for that
        /// interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual void CreateFilePreview([In] int _nIndex, [In] int _lHwnd, [MarshalAs(UnmanagedType.IUnknown)] out object _ppFileSource);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual void GetVideoFrame2([In] int _nIndex, [In] long _rtOffset, out int _plHandle);
        /// <summary>
        /// Init and ConnectToSink take the sink as IUnknown, so a managed object passed here is
        /// exposed to native code through a COM-callable wrapper.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual void Init([In][MarshalAs(UnmanagedType.IUnknown)] object _pSink, [In][MarshalAs(UnmanagedType.BStr)] string _bsName);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual void ConnectToSink([In][MarshalAs(UnmanagedType.IUnknown)] object _pSink);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual void GetInfo(out MGO_INFO _pInfo);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual void Close();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual void ShowProps([In] int _lHwnd);
        /// <summary>
        /// Start takes an int argument, while Pause and Stop take none, and all three report
        /// failure only as an exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual void Start([In] int _nDirectConnect);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual void Pause();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual void Stop();
        /// <summary>
        /// Offers two notification routes: a callback object passed as IUnknown, or a window handle
        /// plus a uint message code. Both routes carry an int cookie that the caller chooses.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual void SetNotifyInterface([In][MarshalAs(UnmanagedType.IUnknown)] object _pMGNotifyCallback, [In] int _lNotifyCookie);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual void SetNotifyWindow([In] int _lWndHandle, [In] uint _nMessageCode, [In] int _lNotifyCookie);
        /// <summary>
        /// From here to GetAudioVolume, every setting takes an int index first, and each setter has
        /// a matching getter that returns the value through out.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual void EnableVideo([In] int _nIndex, [In] int _bEnable);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual void IsVideoEnabled([In] int _nIndex, out int _pbEnable);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual void SetOutputWindow([In] int _nIndex, [In] int _hWndPreview, [In] int _hWndNotify);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual void GetOutputWindow([In] int _nIndex, out int _phWndPreview, out int _phWndNotify);
        /// <summary>
        /// The rectangle is passed by reference as input, so the caller must supply a tagRECT
        /// variable. GetWindowRect fills one through out.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual void SetWindowRect([In] int _nIndex, [In] ref tagRECT _rcOutput);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual void GetWindowRect([In] int _nIndex, out tagRECT _rcOutput);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual void KeepAspect([In] int _nIndex, [In] int _bKeep);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual void IsAspectKeeped([In] int _nIndex, out int _pbKeep);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual void FullScreen([In] int _nIndex, [In] int _bFullScreen);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual void IsFullScreen([In] int _nIndex, out int _pbFullScreen);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual void SetPreviewDeinterlace([In] int _nIndex, [In] eMGPreviewDeinterlace _eDeinterlace);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual void GetPreviewDeinterlace([In] int _nIndex, out eMGPreviewDeinterlace _peDeinterlace);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual void EnableAudio([In] int _nIndex, [In] int _bEnable);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual void IsAudioEnabled([In] int _nIndex, out int _pbEnable);
        /// <summary>
        /// Volume is addressed by both index and channel and carried as a double. No range is
        /// checked in this wrapper; whatever limit applies is enforced natively.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual void SetAudioVolume([In] int _nIndex, [In] int _nChannel, [In] double _dblLevel);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual void GetAudioVolume([In] int _nIndex, [In] int _nChannel, out double _pdblLevel);
        /// <summary>
        /// Filters are grouped by eMGFilterType and indexed within each group, since RemoveFilter,
        /// GetFiltersCount and GetFilter all take the type first. The filter object crosses as
        /// IUnknown, with a BSTR name.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual void AddFilter([In] eMGFilterType _eType, [In][MarshalAs(UnmanagedType.IUnknown)] object _pFilter, [In][MarshalAs(UnmanagedType.BStr)] string _bsName);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual void RemoveFilter([In] eMGFilterType _eType, [In] int _nIndex);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual void GetFiltersCount([In] eMGFilterType _eType, out int _pnCount);
        /// <summary>
        /// Returns the filter object and its name together. The object arrives as an IUnknown
        /// wrapper typed as object, and the name as a managed string copied from the returned BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual void GetFilter([In] eMGFilterType _eType, [In] int _nIndex, [MarshalAs(UnmanagedType.IUnknown)] out object _ppFilter, [MarshalAs(UnmanagedType.BStr)] out string _pbsName);
        /// <summary>
        /// The capability value is a uint filled through out. CheckCapabilities instead sends a
        /// value and, because of In and Out, may receive an altered one back in the same variable.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual void GetCapabilities(out uint pCapabilities);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual void CheckCapabilities([In][Out] ref uint pCapabilities);
        /// <summary>
        /// The answer travels only in the HRESULT. A failing code raises an exception, while any
        /// success code, including S_FALSE, returns normally, so callers cannot tell success codes
        /// apart here.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual void IsFormatSupported([In] ref Guid pFormat);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual void QueryPreferredFormat(out Guid pFormat);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual void GetTimeFormat(out Guid pFormat);
        /// <summary>
        /// Time formats are identified by Guid values passed by reference. GetTimeFormat and
        /// QueryPreferredFormat each return one through out.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual void IsUsingTimeFormat([In] ref Guid pFormat);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual void SetTimeFormat([In] ref Guid pFormat);
        /// <summary>
        /// Duration, stop and current positions are each reported as a 64-bit long through out
        /// parameters. GetPositions returns current and stop together in one call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual void GetDuration(out long pDuration);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual void GetStopPosition(out long pStop);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual void GetCurrentPosition(out long pCurrent);
        /// <summary>
        /// The converted value is the first parameter, an out, followed by the target format, the
        /// source value and the source format in that order.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual void ConvertTimeFormat(out long pTarget, [In] ref Guid pTargetFormat, [In] long Source, [In] ref Guid pSourceFormat);
        /// <summary>
        /// Both positions are In and Out, so the native side may write back into the caller's
        /// variables. Each position has its own uint flags value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual void SetPositions([In][Out] ref long pCurrent, [In] uint dwCurrentFlags, [In][Out] ref long pStop, [In] uint dwStopFlags);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual void GetPositions(out long pCurrent, out long pStop);
        /// <summary>
        /// Reports the available range as two longs, earliest first and latest second.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual void GetAvailable(out long pEarliest, out long pLatest);
        /// <summary>
        /// Rate is a double, set and read through SetRate and GetRate. KeepRate and IsRateKeeped
        /// near the top are separate, int-based calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual void SetRate([In] double dRate);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual void GetRate(out double pdRate);
        /// <summary>
        /// Preroll is returned as a 64-bit long through out, like the other time values in this
        /// group.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual void GetPreroll(out long pllPreroll);
    }
}
