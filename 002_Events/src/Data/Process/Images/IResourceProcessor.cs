/*
 * Prerenders one item that implements IPrerenderable.
 */
namespace Events.Data.Process.Images
{
    public interface IResourceProcessor
    {
        void Prerender(IPrerenderable resourceItem);
    }
}
