#pragma warning disable 1591

namespace MGPLAYOUTLib
{

// MGPLAYOUTLib.CoPlayoutFileSrcClass
[System.Runtime.InteropServices.ComImport(), System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None), System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate), System.Runtime.InteropServices.Guid("A14531A0-CA51-41FA-A90F-458AB1DBEBE6")]
public class CoPlayoutFileSrcClass : IMGPlayout, CoPlayoutFileSrc, IMediaSeeking
{
  /// <summary>
  /// Every member here is extern with no body. Creating the class with new activates the COM object
  /// registered under the class Guid, and each call goes to the matching method of one of the
  /// implemented interfaces, so these signatures must stay identical to those interface
  /// declarations. A failing HRESULT from the native side is thrown as an exception, since the
  /// methods return void.
  /// </summary>
  public virtual extern void SetOutputProps([System.Runtime.InteropServices.In()] ref VID_PROPS _pVidProps, [System.Runtime.InteropServices.In()] ref AUD_PROPS _pAudProps);
  public virtual extern void GetOutputProps(out VID_PROPS _pVidProps, out AUD_PROPS _pAudProps);
  public virtual extern void GetFileOutputProps(out VID_PROPS _pVidProps, out AUD_PROPS _pAudProps);
  /// <summary>
  /// Flags in this group travel as plain 32-bit ints, not bool, so the native side receives the
  /// value unchanged. Reading methods such as IsRateKeeped return their answer through an out int
  /// in the same form.
  /// </summary>
  public virtual extern void KeepRate([System.Runtime.InteropServices.In()] int _bKeep);
  public virtual extern void IsRateKeeped(out int _pbKeep);
  public virtual extern void AllowReversePlayback([System.Runtime.InteropServices.In()] int _bReverse);
  public virtual extern void IsReversePlaybackAllowed(out int _pbAllowed);
  public virtual extern void SoftPause();
  public virtual extern void SoftPlay();
  public virtual extern void IsSoftPause(out int _pbPause);
  public virtual extern void GetPauseTime(out long _prtPaused);
  /// <summary>
  /// Each VB-suffixed method is the double-valued counterpart of the long-based method with the
  /// same base name, for callers that work with floating-point times instead of 64-bit integers.
  /// </summary>
  public virtual extern void GetPauseTimeVB(out double _pdblPaused);
  public virtual extern void GetVideoFrame([System.Runtime.InteropServices.In()] long _rtTime, out int _plHandle);
  public virtual extern void GetVideoFrameVB([System.Runtime.InteropServices.In()] double _dblTime, out int _plHandle);
  /// <summary>
  /// The name is marshaled as a BSTR. AddFile returns an int through _pnIndex, the same kind of
  /// value that the index-taking methods below accept.
  /// </summary>
  public virtual extern void AddFile([System.Runtime.InteropServices.In()][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string _bsName, out int _pnIndex);
  public virtual extern void GetFileCount(out int _pnCount);
  /// <summary>
  /// Out strings come back as BSTRs, which the interop marshaller converts to managed strings and
  /// releases, so callers never free native memory themselves.
  /// </summary>
  public virtual extern void GetFileName([System.Runtime.InteropServices.In()] int _nIndex, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out string _pbsFileName);
  public virtual extern void GetFileStartTime([System.Runtime.InteropServices.In()] int _nIndex, out long _prtStart);
  public virtual extern void RemoveFile([System.Runtime.InteropServices.In()] int _nIndex);
  public virtual extern void ChangeFileOrder([System.Runtime.InteropServices.In()] int _nIndex, [System.Runtime.InteropServices.In()] int _nOffset);
  public virtual extern void SetPlayedFile([System.Runtime.InteropServices.In()] int _nIndex);
  public virtual extern void GetPlayedFile(out int _pnIndex);
  public virtual extern void SetSeekingFile([System.Runtime.InteropServices.In()] int _nIndex);
  public virtual extern void GetSeekingFile(out int _pnIndex);
  public virtual extern void SetListMode([System.Runtime.InteropServices.In()] eMGListMode _eListMode, [System.Runtime.InteropServices.In()] int _bFileThroughSeeking);
  public virtual extern void GetListMode(out eMGListMode _peListMode, out int _pbFileThroughSeeking);
  public virtual extern void SetPlayingMode([System.Runtime.InteropServices.In()] eMGPlayingMode _eMode, [System.Runtime.InteropServices.In()] int _bLoop);
  public virtual extern void GetPlayingMode(out eMGPlayingMode _peMode, out int _pbLoop);
  public virtual extern void SaveList([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out string _pbsContent);
  public virtual extern void LoadList([System.Runtime.InteropServices.In()][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string _bsContent);
  /// <summary>
  /// SetInOut passes its two times by reference but marks them In only, so they act as inputs.
  /// GetInOut returns them through out parameters, and SetInOutVB and GetInOutVB are the by-value
  /// double forms.
  /// </summary>
  public virtual extern void SetInOut([System.Runtime.InteropServices.In()] int _nIndex, [System.Runtime.InteropServices.In()] ref long _prtIn, [System.Runtime.InteropServices.In()] ref long _prtOut);
  public virtual extern void GetInOut([System.Runtime.InteropServices.In()] int _nIndex, out long _prtIn, out long _prtOut);
  public virtual extern void SetInOutVB([System.Runtime.InteropServices.In()] int _nIndex, [System.Runtime.InteropServices.In()] double _dblIn, [System.Runtime.InteropServices.In()] double _dblOut);
  public virtual extern void GetInOutVB([System.Runtime.InteropServices.In()] int _nIndex, out double _pdblIn, out double _pdblOut);
  public virtual extern void GetFileStartTimeVB([System.Runtime.InteropServices.In()] int _nIndex, out double _pdblStart);
  public virtual extern void PrePlayFile([System.Runtime.InteropServices.In()] int _nIndex);
  /// <summary>
  /// The created source comes back as a raw IUnknown held in a plain object. Casting it to a COM
  /// interface makes the runtime call QueryInterface on the native object.
  /// </summary>
  public virtual extern void CreateFilePreview([System.Runtime.InteropServices.In()] int _nIndex, [System.Runtime.InteropServices.In()] int _lHwnd, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IUnknown)] out object _ppFileSource);
  public virtual extern void GetVideoFrame2([System.Runtime.InteropServices.In()] int _nIndex, [System.Runtime.InteropServices.In()] long _rtOffset, out int _plHandle);
  /// <summary>
  /// From here to GetPreroll the members follow the DirectShow IMediaSeeking method set:
  /// capabilities, time formats identified by Guid, positions, duration, rate and preroll.
  /// </summary>
  public virtual extern void GetCapabilities(out uint pCapabilities);
  /// <summary>
  /// The capability mask is both sent and returned, so after the call the caller's variable holds
  /// the value the native object wrote.
  /// </summary>
  public virtual extern void CheckCapabilities([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out()] ref uint pCapabilities);
  public virtual extern void IsFormatSupported([System.Runtime.InteropServices.In()] ref System.Guid pFormat);
  public virtual extern void QueryPreferredFormat(out System.Guid pFormat);
  public virtual extern void GetTimeFormat(out System.Guid pFormat);
  public virtual extern void IsUsingTimeFormat([System.Runtime.InteropServices.In()] ref System.Guid pFormat);
  public virtual extern void SetTimeFormat([System.Runtime.InteropServices.In()] ref System.Guid pFormat);
  public virtual extern void GetDuration(out long pDuration);
  public virtual extern void GetStopPosition(out long pStop);
  public virtual extern void GetCurrentPosition(out long pCurrent);
  /// <summary>
  /// Parameter order follows the native method: the converted result is the first, out, argument,
  /// and the source value with its format comes last.
  /// </summary>
  public virtual extern void ConvertTimeFormat(out long pTarget, [System.Runtime.InteropServices.In()] ref System.Guid pTargetFormat, [System.Runtime.InteropServices.In()] long Source, [System.Runtime.InteropServices.In()] ref System.Guid pSourceFormat);
  /// <summary>
  /// Both positions are in/out, so any values the native object writes back replace the caller's
  /// inputs. The two uint flag words are passed by value alongside them.
  /// </summary>
  public virtual extern void SetPositions([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out()] ref long pCurrent, [System.Runtime.InteropServices.In()] uint dwCurrentFlags, [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out()] ref long pStop, [System.Runtime.InteropServices.In()] uint dwStopFlags);
  public virtual extern void GetPositions(out long pCurrent, out long pStop);
  public virtual extern void GetAvailable(out long pEarliest, out long pLatest);
  public virtual extern void SetRate([System.Runtime.InteropServices.In()] double dRate);
  public virtual extern void GetRate(out double pdRate);
  public virtual extern void GetPreroll(out long pllPreroll);
}
// MGPLAYOUTLib.IMGEvents
[System.Runtime.InteropServices.ComImport(), System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch), System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden), System.Runtime.InteropServices.Guid("4F367970-473F-4AD5-A5C2-428FE0C8E03E")]
public interface IMGEvents
{
  /// <summary>
  /// IMGEvents is dispatch-based, so the component reaches OnEvent through IDispatch by DispId 1
  /// rather than by vtable slot. The delegate declared after it has the same four int parameters
  /// and is marked ComVisible false, which keeps it hidden from COM.
  /// </summary>
  [System.Runtime.InteropServices.DispId(1)]
  void OnEvent([System.Runtime.InteropServices.In()] int _lEventCode, [System.Runtime.InteropServices.In()] int _lParam1, [System.Runtime.InteropServices.In()] int _lParam2, [System.Runtime.InteropServices.In()] int _lExtParam);
}
// MGPLAYOUTLib.IMGEvents_OnEventEventHandler
[System.Runtime.InteropServices.ComVisible(false)]
public delegate void IMGEvents_OnEventEventHandler([System.Runtime.InteropServices.In()] int _lEventCode, [System.Runtime.InteropServices.In()] int _lParam1, [System.Runtime.InteropServices.In()] int _lParam2, [System.Runtime.InteropServices.In()] int _lExtParam);
// MGPLAYOUTLib.IMGFileSource
[System.Runtime.InteropServices.ComImport(), System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown), System.Runtime.InteropServices.Guid("83D38450-451C-4888-A3FC-2DCD544000CE")]
public interface IMGFileSource : IMGFileSourceBase
{
  /// <summary>
  /// For IUnknown-based interfaces the runtime builds the vtable from this declaration order alone
  /// and ignores inherited members. IMGFileSource therefore repeats every IMGFileSourceBase method
  /// first, in the same order, before adding its own. Removing or reordering them would shift later
  /// calls onto the wrong native slots.
  /// </summary>
  void SetOutputProps([System.Runtime.InteropServices.In()] ref VID_PROPS _pVidProps, [System.Runtime.InteropServices.In()] ref AUD_PROPS _pAudProps);
  void GetOutputProps(out VID_PROPS _pVidProps, out AUD_PROPS _pAudProps);
  void GetFileOutputProps(out VID_PROPS _pVidProps, out AUD_PROPS _pAudProps);
  void KeepRate([System.Runtime.InteropServices.In()] int _bKeep);
  void IsRateKeeped(out int _pbKeep);
  void AllowReversePlayback([System.Runtime.InteropServices.In()] int _bReverse);
  void IsReversePlaybackAllowed(out int _pbAllowed);
  void SoftPause();
  void SoftPlay();
  void IsSoftPause(out int _pbPause);
  void GetPauseTime(out long _prtPaused);
  void GetPauseTimeVB(out double _pdblPaused);
  void GetVideoFrame([System.Runtime.InteropServices.In()] long _rtTime, out int _plHandle);
  void GetVideoFrameVB([System.Runtime.InteropServices.In()] double _dblTime, out int _plHandle);
  void SetFileName([System.Runtime.InteropServices.In()][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string _bsFileName);
  void GetFileName([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out string _pbsFileName);
  void SetCompressedVideo([System.Runtime.InteropServices.In()] int _bCompressed);
  void IsSetCompressedVideo(out int _pbCompressed);
}
// MGPLAYOUTLib.IMGFileSourceBase
[System.Runtime.InteropServices.ComImport(), System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown), System.Runtime.InteropServices.Guid("83D38440-451C-4888-A3FC-2DCD544000CE")]
public interface IMGFileSourceBase
{
  /// <summary>
  /// These slots form the base layout that IMGFileSource repeats. Any change here has to be
  /// mirrored there and must match the native interface order.
  /// </summary>
  void SetOutputProps([System.Runtime.InteropServices.In()] ref VID_PROPS _pVidProps, [System.Runtime.InteropServices.In()] ref AUD_PROPS _pAudProps);
  void GetOutputProps(out VID_PROPS _pVidProps, out AUD_PROPS _pAudProps);
  void GetFileOutputProps(out VID_PROPS _pVidProps, out AUD_PROPS _pAudProps);
  void KeepRate([System.Runtime.InteropServices.In()] int _bKeep);
  void IsRateKeeped(out int _pbKeep);
  void AllowReversePlayback([System.Runtime.InteropServices.In()] int _bReverse);
  void IsReversePlaybackAllowed(out int _pbAllowed);
  void SoftPause();
  void SoftPlay();
  void IsSoftPause(out int _pbPause);
  void GetPauseTime(out long _prtPaused);
  void GetPauseTimeVB(out double _pdblPaused);
  void GetVideoFrame([System.Runtime.InteropServices.In()] long _rtTime, out int _plHandle);
  void GetVideoFrameVB([System.Runtime.InteropServices.In()] double _dblTime, out int _plHandle);
}
// MGPLAYOUTLib.IMGObject
[System.Runtime.InteropServices.ComImport(), System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown), System.Runtime.InteropServices.Guid("4D4C7920-473F-4AD5-A5C2-428FE0C8E03E")]
public interface IMGObject
{
  /// <summary>
  /// Object arguments marked IUnknown are passed as IUnknown pointers, so a managed sink or
  /// callback object reaches the component through a COM callable wrapper.
  /// </summary>
  void Init([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IUnknown)] object _pSink, [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string _bsName);
  void ConnectToSink([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IUnknown)] object _pSink);
  void GetInfo(out MGO_INFO _pInfo);
  void Close();
  void ShowProps([System.Runtime.InteropServices.In()] int _lHwnd);
  void Start([System.Runtime.InteropServices.In()] int _nDirectConnect);
  void Pause();
  void Stop();
  void SetNotifyInterface([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IUnknown)] object _pMGNotifyCallback, [System.Runtime.InteropServices.In()] int _lNotifyCookie);
  void SetNotifyWindow([System.Runtime.InteropServices.In()] int _lWndHandle, [System.Runtime.InteropServices.In()] uint _nMessageCode, [System.Runtime.InteropServices.In()] int _lNotifyCookie);
}
}
