/*
 * Named, initializable components, and a resolver that registers them and returns them by string
 * id.
 */
namespace Events.Components
{
    public interface IComponent
    {
        string Name { get; }

        void InitComponent();
    }

    public interface IComponentResolver
    {
        string RegisterComponent(IComponent component);

        IComponent ComponentWithId(string id);
    }
}
