// Stand-in for DirectShow's MediaDet (DexterLib interop), which can't be had off Windows. It hands
// the work to Debian's ffprobe (streams and lengths) and ffmpeg (frames written as BMP files).
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;

namespace DexterLib
{
    public interface IMediaDet
    {
        string Filename { get; set; }
        int OutputStreams { get; }
        int CurrentStream { get; set; }
        string StreamTypeB { get; }
        double StreamLength { get; }
        void WriteBitmapBits(double StreamTime, int Width, int Height, string Filename);
    }

    public class MediaDetClass : IMediaDet
    {
        private const string MEDIATYPE_Video = "{73646976-0000-0010-8000-00AA00389B71}";
        private const string MEDIATYPE_Audio = "{73647561-0000-0010-8000-00AA00389B71}";

        private string _filename;
        private List<FFmpeg.Stream> _streams = new List<FFmpeg.Stream>();

        /// <summary>Opens the file; throws when ffprobe can't read it.</summary>
        public string Filename
        {
            get { return _filename; }
            set
            {
                _streams = FFmpeg.Probe(value).Streams;
                _filename = value;
                CurrentStream = 0;
            }
        }

        public int OutputStreams { get { return _streams.Count; } }

        public int CurrentStream { get; set; }

        public string StreamTypeB
        {
            get
            {
                string type = _streams[CurrentStream].Type;
                return type == "video" ? MEDIATYPE_Video : type == "audio" ? MEDIATYPE_Audio : Guid.Empty.ToString("B");
            }
        }

        /// <summary>The current stream's length in seconds.</summary>
        public double StreamLength { get { return _streams[CurrentStream].Duration; } }

        /// <summary>Writes the frame at StreamTime seconds, scaled to Width x Height, as a BMP.</summary>
        public void WriteBitmapBits(double StreamTime, int Width, int Height, string Filename)
        {
            FFmpeg.Run("ffmpeg", "-v", "error", "-y", "-ss", StreamTime.ToString(CultureInfo.InvariantCulture), "-i", _filename,
                "-frames:v", "1", "-s", Width + "x" + Height, "-c:v", "bmp", "-f", "image2", Filename);
            if (!File.Exists(Filename)) throw new IOException("ffmpeg wrote no frame at " + StreamTime + " s of " + _filename);
        }
    }

    /// <summary>Runs Debian's ffprobe and ffmpeg.</summary>
    internal static class FFmpeg
    {
        internal class Stream
        {
            public string Type;
            public double Duration;
        }

        internal class Media
        {
            public List<Stream> Streams = new List<Stream>();
            public double Duration;
        }

        /// <summary>Runs a tool with its arguments and returns what it printed; throws when it fails.</summary>
        public static string Run(string tool, params string[] args)
        {
            ProcessStartInfo start = new ProcessStartInfo(tool, string.Join(" ", args.Select(a => "\"" + a.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"")))
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            };
            using (Process process = Process.Start(start))
            {
                System.Threading.Tasks.Task<string> error = process.StandardError.ReadToEndAsync();
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                if (process.ExitCode != 0) throw new IOException(tool + " failed: " + error.Result);
                return output;
            }
        }

        /// <summary>The streams of a media file and its length in seconds, as ffprobe reads them.</summary>
        public static Media Probe(string file)
        {
            Media media = new Media();
            string output = Run("ffprobe", "-v", "error", "-show_entries", "stream=codec_type,duration:format=duration", "-of", "compact", file);
            foreach (string line in output.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries))
            {
                Dictionary<string, string> fields = line.Trim().Split('|').Skip(1).Select(f => f.Split(new[] { '=' }, 2)).Where(f => f.Length == 2).ToDictionary(f => f[0], f => f[1]);
                string text;
                double duration;
                fields.TryGetValue("duration", out text);
                double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out duration);
                if (line.StartsWith("stream")) media.Streams.Add(new Stream { Type = fields["codec_type"], Duration = duration });
                else media.Duration = duration;
            }
            foreach (Stream stream in media.Streams.Where(s => s.Duration == 0)) stream.Duration = media.Duration;
            return media;
        }
    }
}
