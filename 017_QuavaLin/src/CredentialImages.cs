/*
 * Delivers credential logo bitmaps to callers through a callback and caches the image bytes in a
 * client database file, through one instance shared by the whole process. LoadImage reads the
 * database first and delivers an unexpired, non-default image at once. Otherwise the request goes
 * to DownloadImage, which lets only one download run per URL and attaches later callers' callbacks
 * to the entry already in flight. The background download ends in UpdateImage, which picks the
 * downloaded bitmap, the stale database copy or the bundled default, stores or re-dates the
 * database row, fires the attached callbacks and removes the in-flight entry. Callbacks are
 * marshalled to the WPF dispatcher when an application exists, and bitmaps are frozen so they can
 * cross threads.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading.Tasks;

using BILogging;
using BIDB;

namespace QuavaLin
{
    public class CredentialImages
    {
        /// <summary>
        /// One request for one URL: the bitmap read from the database, whether that copy is stale,
        /// and the event that carries the finished bitmap to every subscribed callback.
        /// </summary>
        private class CredentialImage
        {
            public string Url;
            public bool Expired;
            public System.Windows.Media.Imaging.BitmapImage ImageInDB;

            /// <summary>
            /// The callback is kept apart from the event so that DownloadImage can subscribe this
            /// same callback to another request's event when this request joins a download already
            /// in flight.
            /// </summary>
            public NotifyLoaded NotifyLoadedDelegate;

            public CredentialImage(string url, NotifyLoaded notifyLoaded)
            {
                Url = url;
                ImageInDB = null;
                Expired = false;
                NotifyLoadedDelegate = notifyLoaded;
                this.NotifyLoadedEvent += notifyLoaded;
            }

            /// <summary>
            /// When called from another thread, this re-enters itself on the UI dispatcher without
            /// waiting, so subscribers run on the UI thread whenever an application exists. With no
            /// application the event fires on the calling thread.
            /// </summary>
            public void OnNotify(System.Windows.Media.Imaging.BitmapImage imageBitmap)
            {
                var dispatcher = System.Windows.Application.Current?.Dispatcher;
                if (dispatcher != null && !dispatcher.CheckAccess())
                {
                    _ = dispatcher.InvokeAsync(() => OnNotify(imageBitmap));
                    return;
                }

                NotifyLoadedEvent?.Invoke(imageBitmap);
            }

            public event NotifyLoaded NotifyLoadedEvent;
        }

        public delegate void NotifyLoaded(System.Windows.Media.Imaging.BitmapImage image);

        /// <summary>
        /// _lockDict guards the in-flight dictionary and the notify step in UpdateImage,
        /// _lockDatabase serializes every open, read, write and close of the database file, and
        /// _lockSingleton guards creation in GetInstance.
        /// </summary>
        private static object _lockDict = new object();
        private static object _lockDatabase = new object();
        private static object _lockSingleton = new object();

        /// <summary>
        /// In-flight downloads keyed by URL, with a null URL stored under the empty string. An
        /// entry lives from DownloadImage until UpdateImage removes it.
        /// </summary>
        private Dictionary<string, CredentialImage> _dictDownloadingImages;
        private string _clientDbPath;
        private System.Windows.Media.Imaging.BitmapImage _defaultImageBitmap;
        private byte[] _defaultImageBytes;

        private static CredentialImages _singleton = null;

        private static System.Windows.Media.ImageSource _pivKeyLightImage = null;
        private static System.Windows.Media.ImageSource _pivKeyDarkImage = null;

        private static System.Windows.Media.ImageSource _passkeyLightImage = null;
        private static System.Windows.Media.ImageSource _passkeyDarkImage = null;


        /// <summary>
        /// The path passed on the first call fixes the database for the process; later calls get
        /// the existing instance and their path is ignored.
        /// </summary>
        public static CredentialImages GetInstance(string clientDbPath)
        {
            lock (_lockSingleton)
            {
                if (_singleton == null)
                {
                    _singleton = new CredentialImages(clientDbPath);
                }
                return _singleton;
            }
        }

        /// <summary>
        /// The constructor loads the default image so that IsDefaultImage has its byte pattern
        /// before any database read.
        /// </summary>
        private CredentialImages(string clientDbPath)
        {
            _clientDbPath = clientDbPath;
            _dictDownloadingImages = new Dictionary<string, CredentialImage>();

            // load singleton for default image into memory
            InitDefaultImage();
        }

        public void LoadImage(string url, NotifyLoaded notifyLoaded)
        {
            CredentialImage credImage = new CredentialImage(url, notifyLoaded);
            // A database copy counts only if it decoded and was refreshed no earlier than today.
            // An expired copy stays in ImageInDB and goes on to DownloadImage as the fallback if
            // the download fails.
            if (LoadFromDatabase(credImage) && !credImage.Expired)
            {
                credImage.OnNotify(credImage.ImageInDB);
            }
            else
            {
                DownloadImage(credImage);
            }
        }

        private void DownloadImage(CredentialImage credImage)
        {
            lock (_lockDict)
            {
                string key = credImage.Url ?? string.Empty;
                // The check and the add both happen under _lockDict, and UpdateImage removes
                // entries under the same lock, so a URL never has two downloads at once. A joining
                // caller receives the first request's result, including that request's database
                // fallback rather than its own.
                if (!_dictDownloadingImages.ContainsKey(key))
                {
                    // add a new entry to our downloading images dict.
                    // that way if there is another caller that is already waiting to download the same image, they will get back notified
                    _dictDownloadingImages.Add(key, credImage);

                    // start downloading the credential image
                    LoadCredentialImage(credImage);
                }
                else
                {
                    // there is already downloading a task for this image, add callback to be notified when done
                    _dictDownloadingImages[key].NotifyLoadedEvent += credImage.NotifyLoadedDelegate;
                }
            }
        }

        private bool LoadFromDatabase(CredentialImage credImage)
        {
            lock (_lockDatabase)
            {
                bool isLoaded = false;
                System.Windows.Media.Imaging.BitmapImage bitmapImage = null;
                DateTime refreshDate = DateTime.MinValue;

                // open the client's database
                ClientDatabase clientDB = new ClientDatabase();
                // ExistingOnly makes a missing database a cache miss instead of creating the file
                // here; if the open fails, the method returns false without reading.
                var openRes = clientDB.Open(_clientDbPath, QuaveVanOpen.ExistingOnly);
                if (openRes.IsSuccess)
                {
                    // read BLOB from database
                    var readRes = clientDB.ReadCredentialImage(credImage.Url);
                    // A read error is only logged, and the caller then downloads as if nothing
                    // were stored.
                    if (readRes.IsError)
                    {
                        Log.Write(LogMode.Debug, "Unable to read credential image from database for " + credImage.Url);
                    }
                    else if (readRes.Success?.Image != null && readRes.Success?.Image.Length > 0)
                    {
                        // check to see if it's the default image, and if so, treat it as if it's not loaded 
                        if (!IsDefaultImage(readRes.Success.Image))
                        {
                            // Stored bytes equal to the default image count as a miss, so a real
                            // logo is fetched again. Bytes that fail to decode also leave isLoaded
                            // false.
                            bitmapImage = LoadBitmapFromBytes(readRes.Success.Image);
                            if (bitmapImage != null)
                            {
                                isLoaded = true;
                                credImage.ImageInDB = bitmapImage;
                                // Expired is set only for a decoded image. Otherwise the flag
                                // keeps its false default, and LoadImage does not look at it
                                // because isLoaded is false.
                                credImage.Expired = Expired(readRes.Success.LastRefreshDate);
                            }
                        }
                    }
                    clientDB.Close();
                }

                return isLoaded;
            }
        }

        private bool IsDefaultImage(byte[] imageBytes)
        {
            // This is an exact byte comparison against the PNG re-encoding made in
            // InitDefaultImage.
            return _defaultImageBytes.SequenceEqual(imageBytes);
        }

        private bool Expired(DateTime lastRefreshDate)
        {
            DateTime now = DateTime.Now.Date;
            // Only calendar days are compared. An image refreshed at any hour yesterday is expired
            // today, while one refreshed earlier today is not.
            return now.CompareTo(lastRefreshDate.Date) > 0;
        }

        private void WriteToDatabase(string imageUrl, byte[] imageBytes)
        {
            lock (_lockDatabase)
            {
                // In database, mark refresh date to be utc
                DateTime refreshDate = DateTime.UtcNow;

                // open the client's database and write credential image
                ClientDatabase clientDB = new ClientDatabase();
                // AutoCreate lets the first successful download create the database file. A failed
                // open is silent and a failed write is only logged, so callers are still notified.
                var openRes = clientDB.Open(_clientDbPath, QuaveVanOpen.AutoCreate);
                if (openRes.IsSuccess)
                {
                    // write BLOB
                    BIDB.CredentialImage writeImage = new BIDB.CredentialImage(imageUrl, imageBytes, refreshDate);
                    var writeImageRes = clientDB.WriteCredentialImage(writeImage);
                    if (writeImageRes.IsError)
                    {
                        Log.Write(LogMode.Debug, "Error while writing image for " + imageUrl + " to client database.");
                    }
                    clientDB.Close();
                }
            }
        }

        /// <summary>
        /// The database is opened once for the whole list; an empty list just opens and closes it.
        /// The result of each clear is not checked.
        /// </summary>
        public void ClearDatesInDatabase(IEnumerable<string> urls)
        {
            lock (_lockDatabase)
            {
                // open the client's database 
                ClientDatabase clientDB = new ClientDatabase();
                var openRes = clientDB.Open(_clientDbPath, QuaveVanOpen.AutoCreate);
                if (openRes.IsSuccess)
                {
                    // clear the last refresh date for the specified image URLs
                    foreach (var url in urls)
                    {
                        clientDB.ClearCredentialImageRefreshDate(url);
                    }
                    clientDB.Close();
                }
            }
        }

        /// <summary>
        /// Marks a stored image as fresh without new bytes. UpdateImage calls this when a download
        /// fails but a database copy exists, so later loads read the new date instead of the old
        /// one.
        /// </summary>
        public void RefreshDateInDatabase(string url)
        {
            lock (_lockDatabase)
            {
                // In database, mark refresh date to be utc
                DateTime refreshDate = DateTime.UtcNow;

                // open the client's database 
                ClientDatabase clientDB = new ClientDatabase();
                var openRes = clientDB.Open(_clientDbPath, QuaveVanOpen.AutoCreate);
                if (openRes.IsSuccess)
                {
                    clientDB.WriteCredentialImageRefreshDate(url, refreshDate);
                    clientDB.Close();
                }
            }
        }

        private void LoadCredentialImage(CredentialImage credImage)
        {
            // A null or empty URL skips the network. UpdateImage then runs at once on the calling
            // thread while it still holds DownloadImage's lock, which works because C# locks are
            // re-entrant for the same thread.
            if ((credImage.Url != null) && (credImage.Url.Length > 0))
            {
                // The download runs on the thread pool. Any exception, such as a network or HTTP
                // error, is logged and becomes null bytes, so UpdateImage can still fall back and
                // clear the in-flight entry.
                Task.Run(() =>
                {
                    byte[] imageBytes = null;

                    var webClient = new WebClient();
                    try
                    {
                        imageBytes = webClient.DownloadData(credImage.Url);
                    }
                    catch (Exception e)
                    {
                        Log.Write("Error downloading image '" + credImage.Url + "': " + e.Message);
                        imageBytes = null;
                    }

                    UpdateImage(imageBytes, credImage);
                });
            }
            else
            {
                // no url, set to no image
                UpdateImage(null, credImage);
            }
        }

        private void UpdateImage(byte[] imageBytes, CredentialImage credImage)
        {
            lock (_lockDict)
            {
                try
                {
                    // load up bitmap
                    System.Windows.Media.Imaging.BitmapImage bitmap = imageBytes != null ? LoadBitmapFromBytes(imageBytes) : null;
                    // The fallback order is: a decodable download is saved and delivered; failing
                    // that, an existing database copy has its date renewed and is delivered;
                    // failing that, the default image is delivered. If even the default is null,
                    // no callback fires, but the entry is still removed.
                    if (bitmap != null)
                    {
                        // save downloaded bytes in database
                        WriteToDatabase(credImage.Url, imageBytes);

                        credImage.OnNotify(bitmap);
                    }
                    else if (credImage.ImageInDB != null)
                    {
                        // update the refresh date in database
                        RefreshDateInDatabase(credImage.Url);

                        // set the credential to be the previous image in database
                        credImage.OnNotify(credImage.ImageInDB);
                    }
                    else if (_defaultImageBitmap != null)
                    {
                        // set the credential to default image
                        credImage.OnNotify(_defaultImageBitmap);
                    }
                }
                catch (Exception ex)
                {
                    // Exceptions from decoding, database work or notifying are logged and
                    // swallowed, so the removal below always runs.
                    Log.Write(LogMode.Debug, "Exception while updating passkey image. " + ex.Message);
                }
                // The entry is removed under the same lock as notifying, so no later request can
                // join a download whose notification has already fired.
                RemoveDownloadingEntry(credImage);
            }
        }

        private void RemoveDownloadingEntry(CredentialImage credImage)
        {
            lock (_lockDict)
            {
                // This uses the same null-to-empty key mapping as DownloadImage, so it removes the
                // entry added there.
                _dictDownloadingImages.Remove(credImage.Url ?? string.Empty);
            }
        }

        /// <summary>
        /// Returns null instead of throwing when the decoder rejects the bytes, which callers treat
        /// as "no image".
        /// </summary>
        private System.Windows.Media.Imaging.BitmapImage LoadBitmapFromBytes(byte[] imageBytes)
        {
            try
            {
                System.Windows.Media.Imaging.BitmapImage bitmapImage = new System.Windows.Media.Imaging.BitmapImage();
                bitmapImage.BeginInit();
                bitmapImage.StreamSource = new System.IO.MemoryStream(imageBytes);
                bitmapImage.EndInit();
                // Freezing makes the bitmap read-only and usable from threads other than the one
                // that built it, which lets download threads hand it to UI callbacks.
                bitmapImage.Freeze();
                return bitmapImage;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Off the UI thread, this blocks on a synchronous dispatcher call so the bitmap is built
        /// on the UI thread. It returns null if the resource cannot be loaded.
        /// </summary>
        public static System.Windows.Media.Imaging.BitmapImage LoadBitmapFromUri(string filename)
        {
            var dispatcher = System.Windows.Application.Current?.Dispatcher;
            if (dispatcher != null && !dispatcher.CheckAccess())
            {
                return dispatcher.Invoke(() => LoadBitmapFromUri(filename));
            }

            try
            {
                // filename is appended as given, so it must include its extension and any
                // subfolder below Resources.
                string imageUri = "pack://application:,,,/DraraFen;component/Resources/" + filename;

                System.Windows.Media.Imaging.BitmapImage bitmapImage = new System.Windows.Media.Imaging.BitmapImage();
                bitmapImage.BeginInit();
                bitmapImage.UriSource = new Uri(imageUri);
                bitmapImage.EndInit();
                bitmapImage.Freeze();
                return bitmapImage;
            }
            catch (Exception)
            {
                return null;
            }
        }

        private void InitDefaultImage()
        {
            var dispatcher = System.Windows.Application.Current?.Dispatcher;
            // This runs synchronously on the UI thread when one exists, so the constructor returns
            // only after the default bitmap and its bytes are ready.
            if (dispatcher != null && !dispatcher.CheckAccess())
            {
                dispatcher.Invoke(() => InitDefaultImage());
                return;
            }

            // create the default image bitmap if we haven't already
            if (_defaultImageBitmap == null)
            {
                // load default image bitmap from resource
                _defaultImageBitmap = CredentialImages.LoadBitmapFromUri("default_profile.png");

                // load default image bytes from resource
                var pngEncoder = new System.Windows.Media.Imaging.PngBitmapEncoder();
                // Re-encoding to PNG gives a byte pattern that IsDefaultImage can compare against
                // database contents.
                pngEncoder.Frames.Add(System.Windows.Media.Imaging.BitmapFrame.Create(_defaultImageBitmap));
                var ms = new System.IO.MemoryStream();
                pngEncoder.Save(ms);
                _defaultImageBytes = ms.ToArray();
            }
        }

        /// <summary>
        /// Each themed icon is loaded on first read and cached in a static field. A failed load
        /// leaves the field null, so the next read tries again.
        /// </summary>
        public static System.Windows.Media.ImageSource PivKeyLightImage
        {
            get
            {
                if (_pivKeyLightImage == null)
                {
                    _pivKeyLightImage = CredentialImages.LoadBitmapFromUri("security_key_light.png");
                }
                return _pivKeyLightImage;
            }
        }

        public static System.Windows.Media.ImageSource PivKeyDarkImage
        {
            get
            {
                if (_pivKeyDarkImage == null)
                {
                    _pivKeyDarkImage = CredentialImages.LoadBitmapFromUri("security_key_dark.png");
                }
                return _pivKeyDarkImage;
            }
        }

        public static System.Windows.Media.ImageSource PasskeyLightImage
        {
            get
            {
                if (_passkeyLightImage == null)
                {
                    _passkeyLightImage = LoadBitmapFromUri("passkey_light.png");
                }
                return _passkeyLightImage;
            }
        }

        public static System.Windows.Media.ImageSource PasskeyDarkImage
        {
            get
            {
                if (_passkeyDarkImage == null)
                {
                    _passkeyDarkImage = LoadBitmapFromUri("passkey_dark.png");
                }
                return _passkeyDarkImage;
            }
        }
    }
}
