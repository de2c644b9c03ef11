// Stand-in for the Windows Media Player ActiveX control (AxWMPLib, WMPLib), which can't be had off
// Windows. It decodes and shows nothing: it keeps the playlist, the current media, the play state,
// the position and the settings, takes each media's length and kind from ffprobe, and has no CD
// drives.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DexterLib;

namespace WMPLib
{
    /// <summary>
    /// Only some of the library's play states: the library's enum also has states such as scanning,
    /// media ended, transitioning and reconnecting, which this stub never enters.
    /// </summary>
    public enum WMPPlayState
    {
        wmppsUndefined = 0,
        wmppsStopped = 1,
        wmppsPaused = 2,
        wmppsPlaying = 3,
        wmppsBuffering = 6,
        wmppsWaiting = 7,
        wmppsReady = 10
    }

    public class WMPMedia
    {
        private FFmpeg.Media _probe;

        internal WMPMedia(string url) { sourceURL = url; }

        public string sourceURL { get; private set; }

        private FFmpeg.Media Probe
        {
            get
            {
                if (_probe == null)
                {
                    try { _probe = FFmpeg.Probe(sourceURL); }
                    catch (Exception) { _probe = new FFmpeg.Media(); }
                }
                return _probe;
            }
        }

        public double duration { get { return Probe.Duration; } }

        public string durationString { get { return WMPControls.TimeText(duration); } }

        /// <summary>Only "MediaType" is known: "video" or "audio" after the streams found.</summary>
        public string getItemInfo(string name)
        {
            if (name != "MediaType") return string.Empty;
            return Probe.Streams.Any(s => s.Type == "video") ? "video" : Probe.Streams.Any(s => s.Type == "audio") ? "audio" : string.Empty;
        }
    }

    public class WMPPlaylist
    {
        private readonly List<WMPMedia> _items = new List<WMPMedia>();

        public int count { get { return _items.Count; } }

        public WMPMedia this[int index] { get { return _items[index]; } }

        internal int IndexOf(WMPMedia media) { return _items.IndexOf(media); }

        public void appendItem(WMPMedia media) { _items.Add(media); }

        public void removeItem(WMPMedia media) { _items.Remove(media); }

        public void clear() { _items.Clear(); }
    }

    public class WMPControls
    {
        private readonly AxWMPLib.AxWindowsMediaPlayer _player;
        private double _position;

        internal WMPControls(AxWMPLib.AxWindowsMediaPlayer player) { _player = player; }

        internal static string TimeText(double seconds)
        {
            TimeSpan time = TimeSpan.FromSeconds(Math.Floor(seconds));
            return time.TotalHours >= 1 ? time.ToString(@"h\:mm\:ss") : time.ToString(@"mm\:ss");
        }

        /// <summary>Seconds into the current media, kept between 0 and its length.</summary>
        public double currentPosition
        {
            get { return _position; }
            // The position changes only when it is set here or reset by playItem or stop. Unlike
            // the library's player, it does not advance while the state is playing.
            set { _position = _player.currentMedia == null ? 0 : Math.Max(0, Math.Min(value, _player.currentMedia.duration)); _player.Invalidate(); }
        }

        public string currentPositionString { get { return TimeText(_position); } }

        public void playItem(WMPMedia media)
        {
            _player.currentMedia = media;
            _position = 0;
            _player.SetState(WMPLib.WMPPlayState.wmppsPlaying);
        }

        public void play()
        {
            if (_player.currentMedia == null && _player.currentPlaylist.count > 0) _player.currentMedia = _player.currentPlaylist[0];
            if (_player.currentMedia != null) _player.SetState(WMPLib.WMPPlayState.wmppsPlaying);
        }

        public void pause()
        {
            if (_player.playState == WMPPlayState.wmppsPlaying) _player.SetState(WMPLib.WMPPlayState.wmppsPaused);
        }

        public void stop()
        {
            _position = 0;
            _player.SetState(WMPLib.WMPPlayState.wmppsStopped);
        }

        public void next() { Move(1); }

        public void previous() { Move(-1); }

        /// <summary>Moves within the playlist; with "loop" set it wraps around its ends.</summary>
        private void Move(int step)
        {
            int count = _player.currentPlaylist.count;
            int index = _player.currentPlaylist.IndexOf(_player.currentMedia) + step;
            if (_player.settings.getMode("loop")) index = (index + count) % count;
            if (index >= 0 && index < count) playItem(_player.currentPlaylist[index]);
        }
    }

    public class WMPSettings
    {
        private readonly Dictionary<string, bool> _modes = new Dictionary<string, bool>();

        public int volume { get; set; } = 50;
        public int balance { get; set; }
        public bool mute { get; set; }

        public bool getMode(string mode)
        {
            bool value;
            return _modes.TryGetValue(mode, out value) && value;
        }

        public void setMode(string mode, bool value) { _modes[mode] = value; }
    }

    public class WMPCdrom
    {
        public string driveSpecifier { get; private set; }
        public WMPPlaylist Playlist { get; private set; }
        /// <summary>
        /// Does nothing in this stub, whereas the library's drive ejects its disc.
        /// </summary>
        public void eject() { }
    }

    /// <summary>Always empty: this machine has no CD drives.</summary>
    public class WMPCdromCollection
    {
        /// <summary>
        /// Always zero here, while the library lists the machine's CD drives.
        /// </summary>
        public int count { get { return 0; } }

        public WMPCdrom Item(int index) { throw new ArgumentOutOfRangeException("index"); }

        public WMPCdrom getByDriveSpecifier(string driveSpecifier) { throw new ArgumentException("No CD drive " + driveSpecifier); }
    }
}

namespace AxWMPLib
{
    using WMPLib;

    public class AxWindowsMediaPlayer : Control
    {
        public AxWindowsMediaPlayer()
        {
            currentPlaylist = new WMPPlaylist();
            Ctlcontrols = new WMPControls(this);
            settings = new WMPSettings();
            cdromCollection = new WMPCdromCollection();
            BackColor = Color.Black;
            ForeColor = Color.White;
            ResizeRedraw = true;
        }

        public WMPPlaylist currentPlaylist { get; private set; }
        public WMPMedia currentMedia { get; internal set; }
        public WMPControls Ctlcontrols { get; private set; }
        public WMPSettings settings { get; private set; }
        public WMPCdromCollection cdromCollection { get; private set; }
        public WMPPlayState playState { get; private set; }

        public WMPMedia newMedia(string url) { return new WMPMedia(url); }

        internal void SetState(WMPPlayState state)
        {
            playState = state;
            Invalidate();
        }

        /// <summary>Shows what it would play: the state, the media and the position.</summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // The library's control shows the video picture. This stub only writes the state, URL
            // and times as text.
            string text = currentMedia == null ? playState.ToString() : playState + ": " + currentMedia.sourceURL + " " + Ctlcontrols.currentPositionString + " / " + currentMedia.durationString;
            TextRenderer.DrawText(e.Graphics, text, Font, ClientRectangle, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
        }
    }
}
