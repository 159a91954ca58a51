/*
 * An item that, for each processor name, reports whether it is ready and gives the source image
 * name, the prerendered image name and the prerender arguments.
 */
namespace Events.Data.Process.Images
{
    public interface IPrerenderable
    {
        bool IsReadyForPrerender(string processorName);

        string GetSourceImageName(string processorName);

        string GetPrerenderedImageName(string processorName);

        object[] GetPreprenderArgs(string processorName);
    }
}
