namespace Events.Components
{
    /// <summary>
    /// Conference service built from a tag under the Services node of the setup XML.
    /// </summary>
    public interface IServiceComponent : IComponent
    {
    }
}
