/*
 * Reads YouTube video rows that are not flagged deleted: one untracked row by id, or the active
 * videos of one type projected into view models and sorted by video number. Both queries read the
 * context stored at construction.
 */
using ALLETIXContracts;
using ALLETIXEntityFramwork;
using ALLETIXEntityFramwork.Models.Response;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;

namespace MelmeLin
{
    public class YouTubeVideoRepository : Repository<YouTubeVideo>, IYouTubeVideoRepository
    {
        private ALLETIXEntities _context;

        public YouTubeVideoRepository(ALLETIXEntities context) : base(context)
        {
            this._context = context;
        }

        public YouTubeVideo GetYouTubeVideoById(long id)
        {
            // AsNoTracking leaves the returned entity detached, so edits to it are not saved by
            // the context unless it is attached again; null when nothing matches.
            var video = _context.YouTubeVideos.Where(c => c.IsDeleted == 0 && c.VideoId == id).AsNoTracking().AsQueryable().FirstOrDefault();
            return video;
        }

        public async Task<List<YouTubeVideoVM>> GetYouTubeVideoVMList(int id)
        {
            var list = await Task.Run(() => _context.YouTubeVideos.Where(c => c.IsDeleted == 0 && c.VideoType == id && c.IsActive == 1).AsQueryable().Select(p => new YouTubeVideoVM
            {
                VideoId = p.VideoId,
                VideoDate = p.VideoDate.Value,
                VideoType = p.VideoType.Value,
                IsActive = p.IsActive.Value,
                IsDeleted = p.IsDeleted.Value,
                LanguageId = p.LanguageId.Value,
                VideoDescription = p.VideoDescription,
                VideoLink = p.VideoLink,
                VideoThumbnail = p.VideoThumbnail,
                VideoTitle = p.VideoTitle,
                VideoNumber = p.VideoNumber.Value
            }));
            // The query built above runs here, when ToList enumerates it; the sort by VideoNumber
            // is then done in memory.
            return list.ToList().OrderBy(c => c.VideoNumber).ToList();
        }
    }
}
