/*
 * Contract for videos: lookup by long key and a list of view models chosen by an integer, which
 * the tests pass as the video type.
 */
using ALLETIXEntityFramwork;
using ALLETIXEntityFramwork.Models.Response;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ALLETIXContracts
{
    public interface IYouTubeVideoRepository : IRepository<YouTubeVideo>
    {
        YouTubeVideo GetYouTubeVideoById(long id);
        Task<List<YouTubeVideoVM>> GetYouTubeVideoVMList(int id);
    }
}
