/*
 * Wraps one shared Windows Media Player control in static methods so the rest of the program can
 * play, navigate, edit the playlist, seek, read durations, control CD drives and change audio
 * settings without touching the control directly. SetPlayer stores the control in a static field
 * that every other member dereferences, so it has to be called first. Two indexes sit beside the
 * control: IndexOfMediaToPlay is set by callers and read by MediaPlayerPlay and the parameterless
 * MediaPlayerRemoveItem, while IndexOfPlayingMedia is worked out from the control's current media
 * on each read. Most members pass straight through to the control's Ctlcontrols, currentPlaylist,
 * cdromCollection or settings objects.
 */
using System;
using UltraMediaPlayer.Infrastructure.Interface.Services;
using System.Collections;

namespace UltraMediaPlayer.Core
{
    public static class MediaHelper
    {
        /// <summary>
        /// Shared control instance; null until SetPlayer runs.
        /// </summary>
        static AxWMPLib.AxWindowsMediaPlayer _player;

        /// <summary>
        /// Stores the passed control as the shared instance and returns true once stored; the ref
        /// parameter is only read, never reassigned.
        /// </summary>
        public static bool SetPlayer(ref AxWMPLib.AxWindowsMediaPlayer MediaPlayerInstance)
        {
            try
            {
                _player = MediaPlayerInstance;
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }

        public static AxWMPLib.AxWindowsMediaPlayer GetPlayer()
        {
            return _player;
        }

        /// <summary>
        /// Playlist position that MediaPlayerPlay and the parameterless MediaPlayerRemoveItem act
        /// on; callers must keep it below the playlist count, since the playlist indexer is used
        /// with it directly.
        /// </summary>
        static int _intIndexOfMediaToPlay = 0;

        public static int IndexOfMediaToPlay
        {
            get { return _intIndexOfMediaToPlay; }
            set { _intIndexOfMediaToPlay = value; }
        }

        /// <summary>
        /// Holds the last index found by IndexOfPlayingMedia; -1 stands for an empty playlist.
        /// </summary>
        static int _intIndexOfPlayingMedia = -1;

        /// <summary>
        /// Scans the playlist for the first item whose sourceURL equals the current media's, so a
        /// current URL matching item 2 of 4 yields 2; an empty playlist yields -1.
        /// </summary>
        public static int IndexOfPlayingMedia
        {
            get
            {
                // find index by comparing url
                string CompareString = _player.currentMedia.sourceURL;
                if (_player.currentPlaylist.count > 0)
                {
                    for (int i = 0; i < _player.currentPlaylist.count; i++)
                    {
                        if (CompareString.Equals(_player.currentPlaylist[i].sourceURL))
                        {
                            _intIndexOfPlayingMedia = i;
                            break;
                        }
                    }
                }
                else
                    _intIndexOfPlayingMedia = -1;

                return _intIndexOfPlayingMedia;
            }
        }
        #region Playing and Listening

        /// <summary>
        /// Plays the playlist item at IndexOfMediaToPlay and does nothing when the playlist is
        /// empty.
        /// </summary>
        public static void MediaPlayerPlay()
        {
            if (_player.currentPlaylist.count > 0)
                _player.Ctlcontrols.playItem(_player.currentPlaylist[_intIndexOfMediaToPlay]);
        }

        public static void MediaPlayerStop()
        {
            _player.Ctlcontrols.stop();
        }

       
        /// <summary>
        /// Acts as a toggle: playing pauses, paused resumes, and any other state is left unchanged.
        /// </summary>
        public static void MediaPlayerPause()
        {
            if (_player.playState == WMPLib.WMPPlayState.wmppsPlaying)
                _player.Ctlcontrols.pause();
            else if (_player.playState == WMPLib.WMPPlayState.wmppsPaused)
                _player.Ctlcontrols.play();
        }

        /// <summary>
        /// Moves the position forward by Increment seconds, so a position of 30 with Increment 10
        /// becomes 40.
        /// </summary>
        public static void MediaPlayerFF(double Increment)
        {
            _player.Ctlcontrols.currentPosition += Increment;

        }

        /// <summary>
        /// Moves the position back by Increment seconds, so 40 with Increment 10 becomes 30.
        /// </summary>
        public static void MediaPlayerRW(double Increment)
        {
            _player.Ctlcontrols.currentPosition -= Increment;
        }

        
        #endregion

        #region PlayList Manipulations
        public static void MediaPlayerRemoveItem(int Index)
        {
            _player.currentPlaylist.removeItem(_player.currentPlaylist[Index]);
        }

        /// <summary>
        /// Removes the playlist item at IndexOfMediaToPlay.
        /// </summary>
        public static void MediaPlayerRemoveItem()
        {
            _player.currentPlaylist.removeItem(_player.currentPlaylist[_intIndexOfMediaToPlay]);
        }

        public static void MediaPlayerPlaylistClear()
        {
            _player.currentPlaylist.clear();
        }

        /// <summary>
        /// Builds a media object from the path and adds it at the end of the playlist.
        /// </summary>
        public static void MediaPlayerPlaylistAppend(string Path)
        {
            _player.currentPlaylist.appendItem(_player.newMedia(Path));
        }
        #endregion

        #region Media Duration and Position

        /// <summary>
        /// Overloads taking an Index read that playlist item; the parameterless ones read the
        /// current media instead.
        /// </summary>
        public static string MediaPlayerMediaDurationString(int Index)
        {
            return _player.currentPlaylist[Index].durationString;
        }

        public static string MediaPlayerMediaDurationString()
        {
            return _player.currentMedia.durationString;
        }

        public static double MediaPlayerMediaDuration(int Index)
        {
            return _player.currentPlaylist[Index].duration;
        }

        public static double MediaPlayerMediaDuration()
        {
            return _player.currentMedia.duration;
        }

        public static string MediaPlayerMediaPositionString()
        {
            return _player.Ctlcontrols.currentPositionString;
        }

        public static double MediaPlayerMediaPosition()
        {
            return _player.Ctlcontrols.currentPosition;
        }

        /// <summary>
        /// Ignores the call when there is no current media and ignores positions past the end, such
        /// as 200 on a 180-second item.
        /// </summary>
        public static void MediaPlayerSetMediaPosition(double Position)
        {
            if (_player.currentMedia == null)
                return;

            if (Position <= _player.currentMedia.duration)
                _player.Ctlcontrols.currentPosition = Position;
        }
        #endregion
        /// <summary>
        /// Returns the MediaType attribute of the current media; the Index overload reads it from a
        /// playlist item.
        /// </summary>
        public static string MediaPlayerMediaType()
        {
            return _player.currentMedia.getItemInfo("MediaType");
        }

        public static string MediaPlayerMediaType(int Index)
        {
            return _player.currentPlaylist[Index].getItemInfo("MediaType");
        }

        /// <summary>
        /// Ejects by position in the CD drive collection; the string overload looks the drive up by
        /// its specifier.
        /// </summary>
        public static void MediaPlayerCdEject(int Index)
        {
            _player.cdromCollection.Item(Index).eject();
        }

        public static void MediaPlayerCdEject(string DriveLetter)
        {
            _player.cdromCollection.getByDriveSpecifier(DriveLetter).eject();
        }

        /// <summary>
        /// Plays track MediaIndex from the chosen drive's own playlist rather than from the current
        /// playlist.
        /// </summary>
        public static void MediaPlayerCdPlay(int DriveIndex, int MediaIndex)
        {
            _player.Ctlcontrols.playItem(_player.cdromCollection.Item(DriveIndex).Playlist[MediaIndex]);
        }

        public static void MediaPlayerCdPlay(string DriveLetter, int MediaIndex)
        {
            _player.Ctlcontrols.playItem(_player.cdromCollection.getByDriveSpecifier(DriveLetter).Playlist[MediaIndex]);
        }

        /// <summary>
        /// returns array of CDROM drive letters known to the player
        /// </summary>
        /// <returns>Array of CDROM drive letter, example "E"</returns>
        public static string[] MediaPlayerCdGetDrives()
        {
            ArrayList returnValue = new ArrayList();
            // Collects each drive specifier with colons removed, so "E:" becomes "E".
            for (int i = 0; i <= (_player.cdromCollection.count - 1); i++)
                returnValue.Add(_player.cdromCollection.Item(i).driveSpecifier.Replace(":", ""));

            // Converts to a typed string array, which is empty when the control knows no drives.
            return (string[])returnValue.ToArray(typeof(string));
        }

        #region Audio Settings



        public static int MediaPlayerVolume
        {
            get { return _player.settings.volume; }
            set { _player.settings.volume = value; }
        }

        public static int MediaPlayerBalance
        {
            get { return _player.settings.balance; }
            set { _player.settings.balance = value; }
        }

        public static bool MediaPlayerMute
        {
            get { return _player.settings.mute; }
            set { _player.settings.mute = value; }
        }

        public static bool MediaPlayerLoopAll
        {
            get { return _player.settings.getMode("loop"); }
            set { _player.settings.setMode("loop", value); }
        }

        /// <summary>
        /// Reads and writes the control's "shuffle" mode, even though the property is named Random.
        /// </summary>
        public static bool MediaPlayerRandom
        {
            get { return _player.settings.getMode("shuffle"); }
            set { _player.settings.setMode("shuffle", value); }
        }

        /// <summary>
        /// Next and previous follow the control's own playlist navigation and neither read nor
        /// update IndexOfMediaToPlay.
        /// </summary>
        public static void MediaPlayerNextMedia()
        {
            _player.Ctlcontrols.next();
        }

        public static void MediaPlayerPreviousMedia()
        {
            _player.Ctlcontrols.previous();
        }

       

        #endregion

        /// <summary>
        /// Maps six play states to display words; any other state, such as transitioning or media
        /// ended, returns an empty string.
        /// </summary>
        public static string MediaPlayerGetCurrentState()
        {
            switch (_player.playState)
            {
                case WMPLib.WMPPlayState.wmppsPlaying:
                    return "Playing";
                case WMPLib.WMPPlayState.wmppsPaused:
                    return "Paused";
                case WMPLib.WMPPlayState.wmppsStopped:
                    return "Stopped";
                case WMPLib.WMPPlayState.wmppsReady:
                    return "Ready";
                case WMPLib.WMPPlayState.wmppsBuffering:
                    return "Buffering";
                case WMPLib.WMPPlayState.wmppsWaiting:
                    return "Waiting";
            }


            return "";
        }

    }
}
