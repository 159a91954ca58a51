/*
 * Reads modules XML into a list of ModuleArguments, one for each direct child of the root, in
 * document order. Each child must have a name attribute. An optional dependencies/resources block
 * supplies the resource folder, the ref entries and the processor names. Malformed XML makes
 * XElement.Parse throw. A missing required attribute makes the .Value access throw a
 * NullReferenceException, because Attribute returns null.
 */
namespace Events.DataBindings.Building
{
    using System.Collections.Generic;
    using System.Xml.Linq;
    using System.Linq;

    internal class ModulesFileParser
    {
        public ModulesFileParser()
        {
        }

        public List<ModuleArguments> Parse(string xmlData)
        {
            List<ModuleArguments> result = new List<ModuleArguments>();
            XElement rootElement = XElement.Parse(xmlData);

            // Every direct child is taken as a module, whatever its tag name.
            var moduleElements = rootElement.Elements();
            foreach (var module in moduleElements)
            {
                ModuleArguments mm;
                mm = new ModuleArguments();
                mm.Name = module.Attribute("name").Value;
                var dependenciesRef = module.Element("dependencies");
                // Without a dependencies element, Dependencies is not assigned here.
                if (dependenciesRef != null)
                {
                    mm.Dependencies = new ModuleDependencieArgument();
                    var resourcesRef = dependenciesRef.Element("resources");
                    if (resourcesRef != null)
                    {
                        // The folder attribute is required whenever a resources element is
                        // present.
                        mm.Dependencies.ResourceFolder = resourcesRef.Attribute("folder").Value;
                        // Only ref children are read, and each needs both field and data
                        // attributes. For example, <ref field="f" data="d"/> gives FieldName "f"
                        // and DataName "d".
                        mm.Dependencies.Resources = resourcesRef.Elements("ref").Select(resRef => new ModuleDependencieArgument.Resource
                        {
                            FieldName = resRef.Attribute("field").Value,
                            DataName = resRef.Attribute("data").Value
                        }).ToList();

                        var processors = resourcesRef.Elements("processor").Select(x => x.Attribute("name").Value);
                        // Both branches leave Processors as a non-null list. It is empty when the
                        // resources element has no processor children.
                        if (processors.Count() > 0)
                        {
                            mm.Dependencies.Processors = processors.ToList();
                        }
                        else
                        {
                            mm.Dependencies.Processors = new List<string>();
                        }
                    }
                }
                result.Add(mm);
            }
            return result;
        }
    }
}
