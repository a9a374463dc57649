/*
 * Runs linear searches over the catalog's live media list, by ID pair or by name, and returns the
 * first match or null. A searcher holds only the catalog reference given to its constructor, so
 * each result reflects the list at the time of the call.
 */
using System;

namespace MediaConcierge
{
    public class MediaCatalogSearch
    {
        MediaCatalog mediaCatalog;

        public MediaCatalogSearch(MediaCatalog mediaCatalog)
        {
            this.mediaCatalog = mediaCatalog;
        }

        public MediaCatalog getMediaCatalog()
        {
            return this.mediaCatalog;
        }

        /* ＩＤでMediaを検索 */
        public Media findMediaWithMediumID(ushort localID, ushort originalID)
        {
            Media mediaInstance = null;
            try
            {
                foreach (Media eachMedia in this.mediaCatalog.getMediaList())
                {
                    if ((localID == eachMedia.LocalID) && (originalID == eachMedia.OriginalID))
                    {
                        mediaInstance = eachMedia;
                        break;
                    }
                }
                return mediaInstance;
            }
            catch (InvalidOperationException ex)
            {
				SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "MediaCatalogSearch:" + ex);
				// This exception comes from the list changing during the enumeration; the search
				// is logged and then started again from the top by calling itself.
				return findMediaWithMediumID(localID, originalID);
            }
        }

        /* メディア名でMediaを検索 */
        public Media findMediaWithMediumName(string mediaName)
        {
            Media mediaInstance = null;
            foreach (Media eachMedia in this.mediaCatalog.getMediaList())
            {
                if (mediaName.Equals(eachMedia.Name))
                {
                    mediaInstance = eachMedia;
                    break;
                }
            }
            return mediaInstance;
        }
    }
}
