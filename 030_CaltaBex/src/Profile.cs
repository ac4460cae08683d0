/*
 * Profile holds one entry's display data (name, handle, logo URL, login URI, creation time and a
 * chain of strings with a root fingerprint) and exposes a WPF bitmap of its logo that is loaded
 * lazily. The first read of Image calls LoadProfileImage. That method either downloads the logo on
 * a thread-pool task and builds the bitmap on the UI dispatcher, or uses a packaged default
 * picture, then raises PropertyChanged("Image") so bound views read it again. Static helpers order
 * profiles by name, compare single profiles and arrays field by field, and turn UTF-8 JSON bytes
 * into a sorted array.
 */
using BILogging;
using Newtonsoft.Json;
using System;
using System.Text;
using System.Threading.Tasks;

namespace CaltaBex
{
    public class Profile : System.ComponentModel.INotifyPropertyChanged
    {
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;


        public string LogoURL
        {
            get;
            set;
        }

        public string Name
        {
            get;
            set;
        }

        public string Handle
        {
            get;
            set;
        }

        public string KeyHandle
        {
            get;
            set;
        }

        public string LoginUri
        {
            get;
            set;
        }

        public DateTime Created
        {
            get;
            set;
        }

        public string[] Chain
        {
            get;
            set;
        }

        public string RootFingerprint
        {
            get;
            set;
        }

        /// <summary>
        /// Reads Chain.Length directly, so Chain must be set before this is read.
        /// </summary>
        public int ChainLength
        {
            get
            {
                return Chain.Length;
            }
        }

        System.Windows.Media.Imaging.BitmapImage _Image;
        /// <summary>
        /// Becomes true only once a bitmap has been assigned, so until a download finishes Image
        /// returns null and each read calls LoadProfileImage again.
        /// </summary>
        bool _ImageLoaded;
        public System.Windows.Media.Imaging.BitmapImage Image
        {
            get
            {
                if (!_ImageLoaded)
                {
                    LoadProfileImage();
                }
                return _Image;
            }
        }

        /// <summary>
        /// Created is stamped with local time here, while Chain, RootFingerprint and KeyHandle stay
        /// null until set elsewhere.
        /// </summary>
        public Profile(string handle, string name, string logo, string loginUrl)
        {
            Handle = handle;
            Name = name;
            LogoURL = logo;
            LoginUri = loginUrl;
            Created = DateTime.Now;
        }

        void LoadProfileImage()
        {
            if (!_ImageLoaded)
            {
                if (LogoURL != null && LogoURL.Length > 0)
                {
                    // The download runs on a thread-pool task because WebClient.DownloadData
                    // blocks until the whole response arrives.
                    Task.Run(() =>
                    {
                        byte[] image = null;
                        System.Net.WebClient wc = new System.Net.WebClient();
                        try
                        {
                            image = wc.DownloadData(LogoURL);
                        }
                        catch (Exception ex)
                        {
                            Log.Write("Error downloading image '" + LogoURL + "': " + ex.Message);
                            image = null;
                        }
                        // Without a running WPF Application the result is dropped and _ImageLoaded
                        // stays false.
                        if (System.Windows.Application.Current != null)
                        {
                            // The bitmap is built on the dispatcher thread because WPF objects
                            // belong to the thread that created them and bound views read them
                            // from the UI thread.
                            System.Windows.Application.Current.Dispatcher.Invoke(() =>
                            {
                                if (image != null)
                                {
                                    _Image = new System.Windows.Media.Imaging.BitmapImage();
                                    _Image.BeginInit();
                                    _Image.StreamSource = new System.IO.MemoryStream(image);
                                    _Image.EndInit();
                                    _ImageLoaded = true;
                                }
                                else
                                {
                                    // A failed download falls back to the packaged default
                                    // picture, so a bad URL still ends with an image and a change
                                    // notification.
                                    _Image = new System.Windows.Media.Imaging.BitmapImage();
                                    _Image.BeginInit();
                                    _Image.UriSource = new Uri("pack://application:,,,/Resources/default_profile.png");
                                    _Image.EndInit();
                                    _ImageLoaded = true;
                                }
                                NotifyPropertyChanged("Image");
                            });
                        }
                    });
                }
                else
                {
                    // With no logo URL, the default picture is built synchronously on the calling
                    // thread.
                    _Image = new System.Windows.Media.Imaging.BitmapImage();
                    _Image.BeginInit();
                    _Image.UriSource = new Uri("pack://application:,,,/Resources/default_profile.png");
                    _Image.EndInit();
                    _ImageLoaded = true;
                    // The notification is raised only when the bitmap is not still fetching its
                    // source.
                    if (!_Image.IsDownloading)
                    {
                        NotifyPropertyChanged("Image");
                    }
                }
            }
        }

        /// <summary>
        /// Null profiles sort after non-null ones: Compare(null, X) returns 1 and Compare(X, null)
        /// returns -1, so nulls end up at the end of the array; otherwise names decide the order.
        /// </summary>
        public static int Compare(Profile a, Profile b)
        {
            if (a == null)
                if (b == null)
                    return 0;
                else
                    return 1;
            if (b == null)
                return -1;
            return a.Name.CompareTo(b.Name);
        }

        /// <summary>
        /// Two profiles are equal when Name, Handle, Created, LogoURL, RootFingerprint and every
        /// chain entry match; LoginUri and KeyHandle are not compared.
        /// </summary>
        public static bool CompareEquals(Profile a, Profile b)
        {
            if (a == null)
                if (b == null)
                    return true;
                else
                    return false;
            if (b == null)
                return false;
            if (a.Name != b.Name)
                return false;
            if (a.Handle != b.Handle)
                return false;
            if (a.Created != b.Created)
                return false;
            if (a.LogoURL != b.LogoURL)
                return false;
            if (a.RootFingerprint != b.RootFingerprint)
                return false;
            if (a.ChainLength != b.ChainLength)
                return false;
            if (a.Chain.Length != b.Chain.Length)
                return false;
            // Chain entries are compared pairwise by position, so the same strings in a different
            // order count as different.
            for (int i = 0; i < a.Chain.Length; i++)
            {
                if (a.Chain[i] != b.Chain[i])
                {
                    return false;
                }
            }
            return true;
        }

        public static bool CompareNotEquals(Profile a, Profile b)
        {
            return !CompareEquals(a, b);
        }

        /// <summary>
        /// Arrays match when both are null, or when they have the same length and each pair at the
        /// same index passes CompareEquals; order matters.
        /// </summary>
        public static bool CompareArray(Profile[] a, Profile[] b)
        {
            if (a == null)
                if (b == null)
                    return true;
                else
                    return false;
            if (b == null)
                return false;
            if (a.Length != b.Length)
                return false;
            for (int i = 0; i < a.Length; i++)
            {
                if (CompareNotEquals(a[i], b[i]))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Returns null for null bytes, unreadable JSON, an empty array, or an array whose first
        /// entry is JSON null; otherwise returns the deserialized array sorted by name.
        /// </summary>
        public static Profile[] GetProfiles(byte[] data)
        {
            Profile[] profiles = null;
            if (data != null)
            {
                string json = Encoding.UTF8.GetString(data);
                if (json != null)
                {
                    // Deserialize JSON
                    try
                    {
                        profiles = JsonConvert.DeserializeObject<Profile[]>(json);
                    }
                    catch (Exception err)
                    {
                        // A parse error is only logged, so callers see null rather than an
                        // exception.
                        Log.Write("GetAllProfiles failed to read JSON." + err.ToString());
                    }
                    if (profiles != null)
                    {
                        if (profiles.Length == 0)
                            profiles = null;
                        else
                        {
                            if (profiles[0] == null)
                                profiles = null;
                        }
                    }
                }
                // sort profile list
                profiles = SortProfiles(profiles);
            }
            return profiles;
        }

        /// <summary>
        /// Array.Sort reorders the given array in place and returns that same instance; null or
        /// empty input is passed back unchanged.
        /// </summary>
        public static Profile[] SortProfiles(Profile[] profiles)
        {
            if (profiles != null && profiles.Length > 0)
            {
                Array.Sort(profiles, Compare);
            }
            return profiles;
        }

        /// <summary>
        /// The event is raised only when there are subscribers; in the download path this runs on
        /// the dispatcher thread.
        /// </summary>
        void NotifyPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }
}
