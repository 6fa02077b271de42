/*
 * Gives typed access to the bitmaps embedded under the resource name built from the namespace and
 * ResImages. Each static property looks up an image by a key equal to its own name, through one
 * shared ResourceManager created on first use, and casts the result to Bitmap. Every lookup passes
 * resourceCulture, so all images follow one culture setting.
 */
namespace ZENNEVAN.CS.Tools.DeviceUpgrade {
    /// <summary>
    ///   一个强类型的资源类，用于查找界面图片。
    /// </summary>
    internal class ResImages {
        
        /// <summary>
        /// Cached manager; it is null until ResourceManager is first read and is then reused by
        /// every property.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        
        /// <summary>
        /// Culture passed to every GetObject call. Nothing in this class assigns it, so it stays
        /// null and lookups use the current UI culture.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;

        /// <summary>
        /// The class has only static members; an instance holds nothing.
        /// </summary>
        internal ResImages() {
        }

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                // The manager is created on the first read, and the same instance is returned
                // afterwards.
                if (object.ReferenceEquals(resourceMan, null)) {
                    // The base name must match the name the image resources are embedded under in
                    // this assembly. A mismatch makes GetObject throw
                    // MissingManifestResourceException on the first image read.
                    resourceMan = new global::System.Resources.ResourceManager("ZENNEVAN.CS.Tools.DeviceUpgrade.ResImages", typeof(ResImages).Assembly);
                }
                return resourceMan;
            }
        }

        /// <summary>
        /// Each property passes its own name as the key, so renaming a property without renaming
        /// its resource key breaks the lookup. A key absent from the resources yields null, which
        /// the cast passes through as a null Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap bk_clr_1 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("bk_clr_1", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap close_red_24_24 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("close_red_24_24", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap close_white_24_24 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("close_white_24_24", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap min_white_24_24 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("min_white_24_24", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap min_white_24_24_in {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("min_white_24_24_in", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap question_white_24_24 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("question_white_24_24", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap question_white_24_24_in {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("question_white_24_24_in", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap opt_white_24_24 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("opt_white_24_24", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap opt_white_24_24_in {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("opt_white_24_24_in", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap add_white_24_24 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("add_white_24_24", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap add_white_24_24_in {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("add_white_24_24_in", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap folder_white_24_24 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("folder_white_24_24", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap folder_white_24_24_in {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("folder_white_24_24_in", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap save_white_24_24 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("save_white_24_24", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap save_white_24_24_in {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("save_white_24_24_in", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap info {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("info", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap warn {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("warn", resourceCulture)));
            }
        }

        /// <summary>
        /// The cast throws InvalidCastException if the resource under a key is stored as a type
        /// other than Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap error {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("error", resourceCulture)));
            }
        }
    }
}
