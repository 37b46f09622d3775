using System.Collections.Generic;
using System.Drawing;
using Wassr;

namespace Velbelix.UI
{
    /// <summary>
    /// Fetches each image URL once through WassrCore and keeps it under an index. An image that
    /// can't be had is kept as the dummy.
    /// </summary>
    public class ImageManager
    {
        private WassrCore r_core_;

        private Image dummy_;

        private List<Image> images_ = new List<Image>();

        private Dictionary<string, int> url_index_ = new Dictionary<string, int>();

        public ImageManager(ref WassrCore core, Image dummy)
        {
            r_core_ = core;
            dummy_ = dummy;
        }

        /// <summary>
        /// The index of the image at url, fetched now if it isn't kept yet. requester is not used:
        /// the fetch ends before this returns.
        /// </summary>
        public int getImageIndexDownload(object requester, string url)
        {
            int index = checkTargetImageDownloadedUrl(url);
            if (index > -1)
                return index;

            Image img = (url == null) ? null : r_core_.downloadImage(url);
            images_.Add(img ?? dummy_);
            url_index_.Add(url ?? "", images_.Count - 1);
            return images_.Count - 1;
        }

        /// <summary>
        /// The index of the image at url once fetched, else -1.
        /// </summary>
        public int checkTargetImageDownloadedUrl(string url)
        {
            int index;
            if (url_index_.TryGetValue(url ?? "", out index))
                return index;
            return -1;
        }

        public Image getImage(int index)
        {
            return images_[index];
        }
    }
}
