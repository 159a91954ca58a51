/*
 * Server environments: production and test, each in publish or prepublish form, plus client.
 */
namespace Events
{
    public enum EnvironmentType
    {
        ProductionPublish,
        ProductionPrepublish,
        TestPublish,
        TestPrepublish,
        Client
    }

}
