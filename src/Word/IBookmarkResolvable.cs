/*
 * GetResolvedValue returns an object resolved from a source object and a name.
 */
using BRARETIA;
using BRARETIA.Sys;
using TallComponents.PDF.Rasterizer;


namespace BRARETIA.Word
{
    public interface IBookmarkResolvable
    {
        object GetResolvedValue(object obj, string name);
    }
}
