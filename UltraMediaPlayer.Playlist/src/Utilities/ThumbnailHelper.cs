using System;
using System.IO;
using System.Drawing;
using DexterLib;
using System.Collections;
using System.Diagnostics;

namespace UltraMediaPlayer.Playlist.Utilities
{
    public class ThumbnailHelper
    {
        /// <summary>
        /// This is compared case-insensitively with each stream's type GUID.
        /// </summary>
        private const string VIDEO_STREAM_ID = "{73646976-0000-0010-8000-00AA00389B71}";

        /// <summary>
        /// One MediaDet instance is shared by every call, and each call replaces its Filename.
        /// </summary>
        private static IMediaDet _media = new MediaDetClass();
        /// <summary>
        /// This holds extensions that failed as both video and image; later files with them get the
        /// default thumbnail without any attempt.
        /// </summary>
        private static Hashtable _exceptions = new Hashtable(); 
        public static Image GetDefaultThumbnail()
        {
            MemoryStream ms = new MemoryStream();
            Resource1.DEFAULT.Save(ms, System.Drawing.Imaging.ImageFormat.Bmp);
            return Image.FromStream(ms);
        }

        /// <summary>
        /// Generates A video thumbnail
        /// </summary>
        /// <param name="SnapshotPosition">Thumbnail Reference point in video</param>
        public static Image GenerateThumbnail(string MediaFile, int ImageWidth, int ImageHeight, string DestinationImageFile, double SnapshotPosition)
        {
            Image theImage = null;

            //First check if file is already processed and had caused exceptions 
            string ext = MediaFile.Substring(MediaFile.LastIndexOf(".") + 1);

            if (_exceptions.Contains(ext))
            {
                return GetDefaultThumbnail();
            }

            // An exception from opening the file is not caught here and reaches the caller.
            _media.Filename = MediaFile;

            // Only the first video stream is used, because the break below stops the loop.
            for (int i = 0; i < _media.OutputStreams; ++i)
            {
                _media.CurrentStream = i;
                if (string.Compare(_media.StreamTypeB, VIDEO_STREAM_ID, true) == 0)
                {
                    //Video stream found 
                    //Get a snapshot and save it to disk in the current directory. If there is an error, return a default no image bitmap
                    try
                    {
                        // StreamLength is in seconds; a position past the end moves 10 s before
                        // it, e.g. length 120 with position 300 gives 110, and no earlier than the start.
                        if (_media.StreamLength < SnapshotPosition) SnapshotPosition = Math.Max(0, _media.StreamLength - 10);

                        _media.WriteBitmapBits(SnapshotPosition, ImageWidth, ImageHeight, DestinationImageFile);

                        theImage = Image.FromFile(DestinationImageFile);
                    }
                    catch (Exception e)
                    {
                        Debug.WriteLine("ThumbnailHelper: MediaFile Is Not of Video Type. Try as Image..." + e.Message); 

                        // The image path is tried only after a video snapshot throws.
                        try
                        {
                            //It might just be an image then resize it and save 
                            using (Image sourceImage = Image.FromFile(MediaFile))
                            using (Bitmap newImage = new Bitmap(sourceImage, ImageWidth, ImageHeight))
                                newImage.Save(DestinationImageFile);
                            theImage = Image.FromFile(DestinationImageFile);
                        }
                        catch (Exception e2)
                        {
                            Debug.WriteLine("ThumbnailHelper: Media is not Video or Image..."+e2.Message); 
                            if(!_exceptions.Contains(ext))
                            {
                                _exceptions.Add(ext, ext); 
                            }

                            theImage = GetDefaultThumbnail();
                        }
                    }

                    break;
                }

            }

            // With no streams or no video stream, nothing is written and the default is returned.
            if (theImage == null) theImage = GetDefaultThumbnail(); 
            return theImage; 

        }
    }
}
