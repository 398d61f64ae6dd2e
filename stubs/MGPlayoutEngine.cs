// Stand-in for the native MG Playout engine (a renderer and device driver that is not rebuilt
// here). It keeps the playlist, In/Out points, start times, seeking and played file, the playing
// clock and the loop flag for real, reads media facts with ffprobe and draws nothing. libole32.so
// hands it out for the CLSIDs of CoMGPlayoutClass and CoPlayoutFileSrcClass. Members the program
// never calls throw NotImplementedException; the Is/Get twins of the settings it remembers answer.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using System.Xml.Linq;
using MGPLAYOUTLib;

namespace Stubs
{
	public class MGPlayoutEngine : IMGPlayout, IMGObject, IMGPreview, IMGPlugins, IMediaSeeking
	{
		/// <summary>
		/// Called by CoCreateInstance in libole32.so: the IUnknown of a new engine for a known
		/// CLSID, else zero (class not registered).
		/// </summary>
		public static IntPtr CreateInstance(Guid clsid)
		{
			if (clsid == typeof(CoMGPlayoutClass).GUID || clsid == typeof(CoPlayoutFileSrcClass).GUID)
				return Marshal.GetIUnknownForObject(new MGPlayoutEngine());
			return IntPtr.Zero;
		}

		class Entry
		{
			public string Path;
			public long Duration, In, Out;
			public VID_PROPS Vid;
			public AUD_PROPS Aud;
		}

		List<Entry> m_files = new List<Entry>();
		Entry m_seeking, m_played;
		eMGState m_state = eMGState.eMGS_NotInit;
		eMGPlayingMode m_mode;
		int m_loop;
		// The played file's position when m_clock was last restarted.
		long m_position;
		Stopwatch m_clock = new Stopwatch();
		Dictionary<int, int> m_videoEnabled = new Dictionary<int, int>(), m_keepAspect = new Dictionary<int, int>(),
			m_fullScreen = new Dictionary<int, int>();
		Dictionary<int, int[]> m_windows = new Dictionary<int, int[]>();
		List<Tuple<eMGFilterType, object, string>> m_filters = new List<Tuple<eMGFilterType, object, string>>();

		static Entry Probe(string path)
		{
			ProcessStartInfo psi = new ProcessStartInfo("ffprobe", "-v error -show_entries stream=codec_type,width,height,"
				+ "r_frame_rate,field_order,display_aspect_ratio,sample_rate,channels,bits_per_sample:format=duration \"" + path + "\"");
			psi.UseShellExecute = false;
			psi.RedirectStandardOutput = true;
			psi.RedirectStandardError = true;
			Process p = Process.Start(psi);
			string output = p.StandardOutput.ReadToEnd();
			string error = p.StandardError.ReadToEnd();
			p.WaitForExit();
			if (p.ExitCode != 0)
				throw new COMException("Cannot read '" + path + "': " + error.Trim(), unchecked((int)0x80004005));

			// Keys are named by their stream type: "video.width", "audio.channels", "format.duration".
			Dictionary<string, string> facts = new Dictionary<string, string>();
			string section = "";
			foreach (string line in output.Split('\n').Select(l => l.Trim()))
			{
				string[] kv = line.Split(new char[] { '=' }, 2);
				if (kv.Length < 2)
					section = line == "[FORMAT]" ? "format" : section;
				else if (kv[0] == "codec_type")
					section = kv[1];
				else
					facts[section + "." + kv[0]] = kv[1];
			}
			Func<string, double> parse = text =>
			{
				double d;
				return double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out d) ? d : 0;
			};
			Func<string, double> number = key => parse(facts.ContainsKey(key) ? facts[key] : "");
			// "25/1" or "4:3" as its two terms; anything else as zeros.
			Func<string, char, double[]> ratio = (key, sep) =>
			{
				string[] parts = (facts.ContainsKey(key) ? facts[key] : "").Split(sep);
				return parts.Length == 2 ? new double[] { parse(parts[0]), parse(parts[1]) } : new double[] { 0, 0 };
			};

			Entry e = new Entry();
			e.Path = path;
			e.Duration = (long)(number("format.duration") * 10000000);
			e.Out = e.Duration;
			e.Vid.nWidth = (int)number("video.width");
			e.Vid.nHeight = (int)number("video.height");
			double[] rate = ratio("video.r_frame_rate", '/');
			e.Vid.dblRate = rate[1] == 0 ? 0 : rate[0] / rate[1];
			string order;
			facts.TryGetValue("video.field_order", out order);
			e.Vid.nInterlace = order == "tt" ? 1 : order == "bb" ? 2 : 0;
			double[] aspect = ratio("video.display_aspect_ratio", ':');
			e.Vid.nAspectX = (short)aspect[0];
			e.Vid.nAspectY = (short)aspect[1];
			e.Aud.nSamplesPerSec = (int)number("audio.sample_rate");
			e.Aud.nChannels = (int)number("audio.channels");
			e.Aud.nBitsPerSample = (int)number("audio.bits_per_sample");
			return e;
		}

		// Keeps 0 <= In <= Out <= duration.
		static void Clamp(Entry e, ref long rtIn, ref long rtOut)
		{
			rtIn = Math.Max(0, Math.Min(rtIn, e.Duration));
			rtOut = Math.Max(rtIn, Math.Min(rtOut, e.Duration));
			e.In = rtIn;
			e.Out = rtOut;
		}

		/// <summary>
		/// Moves the playing clock on: past the played file's Out the next file plays from its In,
		/// back to the first with the loop flag set, else playback stops at the last Out.
		/// </summary>
		void Advance()
		{
			if (m_state != eMGState.eMGS_Running)
				return;
			long pos = m_position + m_clock.Elapsed.Ticks;
			for (int n = 0; n <= m_files.Count && pos >= m_played.Out; n++)
			{
				int next = m_files.IndexOf(m_played) + 1;
				if (next == m_files.Count && m_loop == 0)
				{
					m_state = eMGState.eMGS_Stopped;
					pos = m_played.Out;
					break;
				}
				long over = pos - m_played.Out;
				m_played = m_files[next % m_files.Count];
				pos = m_played.In + over;
			}
			m_position = pos;
			m_clock.Restart();
		}

		#region IMGPlayout
		public void SetOutputProps(ref VID_PROPS _pVidProps, ref AUD_PROPS _pAudProps) => throw new NotImplementedException();
		public void GetOutputProps(out VID_PROPS _pVidProps, out AUD_PROPS _pAudProps)
		{
			_pVidProps = m_files.Count > 0 ? m_files[0].Vid : new VID_PROPS();
			_pAudProps = m_files.Count > 0 ? m_files[0].Aud : new AUD_PROPS();
		}
		public void GetFileOutputProps(out VID_PROPS _pVidProps, out AUD_PROPS _pAudProps)
		{
			_pVidProps = m_seeking.Vid;
			_pAudProps = m_seeking.Aud;
		}
		public void KeepRate(int _bKeep) => throw new NotImplementedException();
		public void IsRateKeeped(out int _pbKeep) => throw new NotImplementedException();
		public void AllowReversePlayback(int _bReverse) => throw new NotImplementedException();
		public void IsReversePlaybackAllowed(out int _pbAllowed) => throw new NotImplementedException();
		public void SoftPause() => throw new NotImplementedException();
		public void SoftPlay() => throw new NotImplementedException();
		public void IsSoftPause(out int _pbPause) => throw new NotImplementedException();
		public void GetPauseTime(out long _prtPaused) => throw new NotImplementedException();
		public void GetPauseTimeVB(out double _pdblPaused) => throw new NotImplementedException();
		public void GetVideoFrame(long _rtTime, out int _plHandle) => throw new NotImplementedException();
		public void GetVideoFrameVB(double _dblTime, out int _plHandle) => throw new NotImplementedException();
		public void AddFile(string _bsName, out int _pnIndex)
		{
			m_files.Add(Probe(_bsName));
			_pnIndex = m_files.Count - 1;
		}
		public void GetFileCount(out int _pnCount) { _pnCount = m_files.Count; }
		public void GetFileName(int _nIndex, out string _pbsFileName) { _pbsFileName = m_files[_nIndex].Path; }
		public void GetFileStartTime(int _nIndex, out long _prtStart)
		{
			_prtStart = m_files.Take(_nIndex).Sum(e => e.Out - e.In);
		}
		public void RemoveFile(int _nIndex)
		{
			if (m_files[_nIndex] == m_played)
			{
				m_played = null;
				m_state = eMGState.eMGS_Stopped;
			}
			m_files.RemoveAt(_nIndex);
		}
		public void ChangeFileOrder(int _nIndex, int _nOffset)
		{
			Entry e = m_files[_nIndex];
			m_files.RemoveAt(_nIndex);
			m_files.Insert(Math.Max(0, Math.Min(_nIndex + _nOffset, m_files.Count)), e);
		}
		public void SetPlayedFile(int _nIndex)
		{
			m_played = m_files[_nIndex];
			m_position = m_played.In;
			m_clock.Restart();
		}
		public void GetPlayedFile(out int _pnIndex)
		{
			Advance();
			_pnIndex = m_files.IndexOf(m_played);
		}
		public void SetSeekingFile(int _nIndex) { m_seeking = m_files[_nIndex]; }
		public void GetSeekingFile(out int _pnIndex) => throw new NotImplementedException();
		public void SetListMode(eMGListMode _eListMode, int _bFileThroughSeeking) => throw new NotImplementedException();
		public void GetListMode(out eMGListMode _peListMode, out int _pbFileThroughSeeking) => throw new NotImplementedException();
		public void SetPlayingMode(eMGPlayingMode _eMode, int _bLoop)
		{
			m_mode = _eMode;
			m_loop = _bLoop;
		}
		public void GetPlayingMode(out eMGPlayingMode _peMode, out int _pbLoop)
		{
			_peMode = m_mode;
			_pbLoop = m_loop;
		}
		public void SaveList(out string _pbsContent)
		{
			_pbsContent = new XElement("playlist", m_files.Select(e => new XElement("file",
				new XAttribute("path", e.Path), new XAttribute("in", e.In), new XAttribute("out", e.Out)))).ToString();
		}
		public void LoadList(string _bsContent)
		{
			XElement list = XElement.Parse(_bsContent);
			if (list.Name != "playlist")
				throw new COMException("Not a playlist", unchecked((int)0x80004005));
			List<Entry> files = new List<Entry>();
			foreach (XElement file in list.Elements("file"))
			{
				Entry e = Probe((string)file.Attribute("path"));
				long rtIn = (long)file.Attribute("in"), rtOut = (long)file.Attribute("out");
				Clamp(e, ref rtIn, ref rtOut);
				files.Add(e);
			}
			m_files = files;
			m_seeking = m_played = null;
			if (m_state == eMGState.eMGS_Running)
				m_state = eMGState.eMGS_Stopped;
		}
		public void SetInOut(int _nIndex, ref long _prtIn, ref long _prtOut) { Clamp(m_files[_nIndex], ref _prtIn, ref _prtOut); }
		public void GetInOut(int _nIndex, out long _prtIn, out long _prtOut)
		{
			_prtIn = m_files[_nIndex].In;
			_prtOut = m_files[_nIndex].Out;
		}
		public void SetInOutVB(int _nIndex, double _dblIn, double _dblOut) => throw new NotImplementedException();
		public void GetInOutVB(int _nIndex, out double _pdblIn, out double _pdblOut) => throw new NotImplementedException();
		public void GetFileStartTimeVB(int _nIndex, out double _pdblStart) => throw new NotImplementedException();
		public void PrePlayFile(int _nIndex) => throw new NotImplementedException();
		public void CreateFilePreview(int _nIndex, int _lHwnd, out object _ppFileSource) => throw new NotImplementedException();
		public void GetVideoFrame2(int _nIndex, long _rtOffset, out int _plHandle) => throw new NotImplementedException();
		#endregion

		#region IMGObject
		public void Init(object _pSink, string _bsName)
		{
			if (m_state == eMGState.eMGS_NotInit)
				m_state = eMGState.eMGS_Stopped;
		}
		public void ConnectToSink(object _pSink) => throw new NotImplementedException();
		public void GetInfo(out MGO_INFO _pInfo)
		{
			Advance();
			VID_PROPS vid;
			AUD_PROPS aud;
			GetOutputProps(out vid, out aud);
			_pInfo = new MGO_INFO();
			_pInfo.eState = m_state;
			_pInfo.nWidth = vid.nWidth;
			_pInfo.nHeight = vid.nHeight;
			_pInfo.dblFPS = vid.dblRate;
			_pInfo.nFreq = aud.nSamplesPerSec;
			_pInfo.nChannels = aud.nChannels;
			_pInfo.nBits = aud.nBitsPerSample;
		}
		public void Close()
		{
			m_files.Clear();
			m_filters.Clear();
			m_seeking = m_played = null;
			m_state = eMGState.eMGS_NotInit;
		}
		public void ShowProps(int _lHwnd) => throw new NotImplementedException();
		public void Start(int _nDirectConnect)
		{
			if (m_played == null)
				m_played = m_files[0];
			m_position = m_played.In;
			m_clock.Restart();
			m_state = eMGState.eMGS_Running;
		}
		public void Pause() => throw new NotImplementedException();
		public void Stop() => throw new NotImplementedException();
		public void SetNotifyInterface(object _pMGNotifyCallback, int _lNotifyCookie) => throw new NotImplementedException();
		public void SetNotifyWindow(int _lWndHandle, uint _nMessageCode, int _lNotifyCookie) => throw new NotImplementedException();
		#endregion

		#region IMGPreview
		static int Setting(Dictionary<int, int> settings, int nIndex)
		{
			int value;
			settings.TryGetValue(nIndex, out value);
			return value;
		}
		public void EnableVideo(int _nIndex, int _bEnable) { m_videoEnabled[_nIndex] = _bEnable; }
		public void IsVideoEnabled(int _nIndex, out int _pbEnable) { _pbEnable = Setting(m_videoEnabled, _nIndex); }
		public void SetOutputWindow(int _nIndex, int _hWndPreview, int _hWndNotify)
		{
			m_windows[_nIndex] = new int[] { _hWndPreview, _hWndNotify };
		}
		public void GetOutputWindow(int _nIndex, out int _phWndPreview, out int _phWndNotify)
		{
			_phWndPreview = m_windows[_nIndex][0];
			_phWndNotify = m_windows[_nIndex][1];
		}
		public void SetWindowRect(int _nIndex, ref tagRECT _rcOutput) => throw new NotImplementedException();
		public void GetWindowRect(int _nIndex, out tagRECT _rcOutput) => throw new NotImplementedException();
		public void KeepAspect(int _nIndex, int _bKeep) { m_keepAspect[_nIndex] = _bKeep; }
		public void IsAspectKeeped(int _nIndex, out int _pbKeep) { _pbKeep = Setting(m_keepAspect, _nIndex); }
		public void FullScreen(int _nIndex, int _bFullScreen) { m_fullScreen[_nIndex] = _bFullScreen; }
		public void IsFullScreen(int _nIndex, out int _pbFullScreen) { _pbFullScreen = Setting(m_fullScreen, _nIndex); }
		public void SetPreviewDeinterlace(int _nIndex, eMGPreviewDeinterlace _eDeinterlace) => throw new NotImplementedException();
		public void GetPreviewDeinterlace(int _nIndex, out eMGPreviewDeinterlace _peDeinterlace) => throw new NotImplementedException();
		public void EnableAudio(int _nIndex, int _bEnable) => throw new NotImplementedException();
		public void IsAudioEnabled(int _nIndex, out int _pbEnable) => throw new NotImplementedException();
		public void SetAudioVolume(int _nIndex, int _nChannel, double _dblLevel) => throw new NotImplementedException();
		public void GetAudioVolume(int _nIndex, int _nChannel, out double _pdblLevel) => throw new NotImplementedException();
		#endregion

		#region IMGPlugins
		public void AddFilter(eMGFilterType _eType, object _pFilter, string _bsName)
		{
			m_filters.Add(Tuple.Create(_eType, _pFilter, _bsName));
		}
		public void RemoveFilter(eMGFilterType _eType, int _nIndex) => throw new NotImplementedException();
		public void GetFiltersCount(eMGFilterType _eType, out int _pnCount)
		{
			_pnCount = m_filters.Count(f => f.Item1 == _eType);
		}
		public void GetFilter(eMGFilterType _eType, int _nIndex, out object _ppFilter, out string _pbsName)
		{
			Tuple<eMGFilterType, object, string> filter = m_filters.Where(f => f.Item1 == _eType).ElementAt(_nIndex);
			_ppFilter = filter.Item2;
			_pbsName = filter.Item3;
		}
		#endregion

		#region IMediaSeeking
		public void GetCapabilities(out uint pCapabilities) => throw new NotImplementedException();
		public void CheckCapabilities(ref uint pCapabilities) => throw new NotImplementedException();
		public void IsFormatSupported(ref Guid pFormat) => throw new NotImplementedException();
		public void QueryPreferredFormat(out Guid pFormat) => throw new NotImplementedException();
		public void GetTimeFormat(out Guid pFormat) => throw new NotImplementedException();
		public void IsUsingTimeFormat(ref Guid pFormat) => throw new NotImplementedException();
		public void SetTimeFormat(ref Guid pFormat) => throw new NotImplementedException();
		public void GetDuration(out long pDuration) { pDuration = m_seeking.Duration; }
		public void GetStopPosition(out long pStop) => throw new NotImplementedException();
		public void GetCurrentPosition(out long pCurrent)
		{
			Advance();
			pCurrent = m_seeking == m_played ? m_position : m_seeking.In;
		}
		public void ConvertTimeFormat(out long pTarget, ref Guid pTargetFormat, long Source, ref Guid pSourceFormat) => throw new NotImplementedException();
		public void SetPositions(ref long pCurrent, uint dwCurrentFlags, ref long pStop, uint dwStopFlags)
		{
			if (dwCurrentFlags != (uint)eMGSeekFlags.MG_SF_ABSOLUTE_POSITION || dwStopFlags != (uint)eMGSeekFlags.MG_SF_ABSOLUTE_POSITION)
				throw new NotImplementedException();
			Clamp(m_seeking, ref pCurrent, ref pStop);
		}
		public void GetPositions(out long pCurrent, out long pStop) => throw new NotImplementedException();
		public void GetAvailable(out long pEarliest, out long pLatest) => throw new NotImplementedException();
		public void SetRate(double dRate) => throw new NotImplementedException();
		public void GetRate(out double pdRate) => throw new NotImplementedException();
		public void GetPreroll(out long pllPreroll) => throw new NotImplementedException();
		#endregion
	}
}
