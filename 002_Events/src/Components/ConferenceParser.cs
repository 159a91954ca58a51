/*
 * Turns a conference XML document into a Conference. Root attributes fill the time offset, the
 * track inversion flag, the color and the required numeric id. Each child of UIComponents is built
 * through ComponentFactory, using its element name as the tag, and is filled from its XML
 * attributes, expanded recursively if it is a group, initialised, registered with the resolved
 * ComponentManager and added. Each child of Services is then created by name and kept only if it
 * is an IServiceComponent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Cirrious.CrossCore;
using Events.Services;
using Events.Utils;

namespace Events.Components
{
    public class ConferenceParser
    {
        private const string LTAG = "ConferenceParser";

        public ConferenceParser()
        {
        }

        public Conference Parse(string xmlData)
        {
            var conference = new Conference();
            var factory = new ComponentFactory();
            var services = new List<IComponent>();
            var xml = XElement.Parse(xmlData);
            var uiComponentsNode = xml.Element("UIComponents");
            var servicesNode = xml.Element("Services");

            var timeOffsetAttribute = xml.Attribute("timeOffset");
            if (timeOffsetAttribute != null)
            {
                // A non-integer value makes Int32.Parse throw, which ends the whole parse.
                conference.LocalTimeOffset = Int32.Parse(timeOffsetAttribute.Value);
            }

            var invertedTracksAttribute = xml.Attribute("invertedTracks");
            if (invertedTracksAttribute != null)
            {
                conference.InvertedTracks = Boolean.Parse(invertedTracksAttribute.Value);
            }

            var conferenceColorAttribute = xml.Attribute("conferenceColor");
            if (conferenceColorAttribute != null)
            {
                conference.ConferenceColor = conferenceColorAttribute.Value;
            }

            uint newConferenceId;
            // The id is mandatory: a value such as "-1" or "abc" stops parsing with an exception
            // that quotes it.
            if (!UInt32.TryParse(xml.Attribute("id").Value, out newConferenceId))
            {
                throw new Exception(
                    string.Format("Invalid conference id format! Failed to parse conference xml file. CurrentValue={0}, must be UInt32",
                        xml.Attribute("id").Value));
            }

            conference.Id = newConferenceId;

            foreach (XElement uiComponentNode in uiComponentsNode.Elements())
            {
                IUIComponent uiComponent = ActivateUIElement(uiComponentNode);

                // Components that could not be created, or that report themselves invalid, are
                // dropped without being initialised or registered.
                if (uiComponent != null && uiComponent.IsValid())
                {
                    uiComponent.InitComponent();
                    Mvx.Resolve<ComponentManager>().RegisterComponent(uiComponent);

                    conference.UIComponents.Add(uiComponent);
                }
            }

            foreach (XElement serviceNode in servicesNode.Elements())
            {
                // Unknown tags and components that are not services come back null and are skipped
                // silently; unknown UI tags are logged instead.
                var service = factory.CreateComponent(serviceNode.Name.ToString()) as IServiceComponent;
                
                if (service != null) 
                {
                    conference.Services.Add(service);
                }
            }

            return conference;
        }

       // rec
        private IUIComponent ActivateUIElement(XElement uiComponentNode)
        {
            // Builds one UI component, or for a group its whole subtree; an unknown tag is logged
            // and gives null.
            var factory = new ComponentFactory();

            var uiComponent = factory.CreateComponent(uiComponentNode.Name.ToString()) as IUIComponent;
            if (uiComponent == null)
            {
                Log.Error(LTAG, "uiComponent wasn't found for uiComponentNode \"" + uiComponentNode.Name + "\"");
            }
            else
            {
                // activate uiComponent
                foreach (var attribute in uiComponentNode.Attributes())
                {
                    try
                    {
                        // An XML attribute is matched to a public property carrying exactly one
                        // XmlElementAttribute with the same ElementName, so title="Agenda" would
                        // set a property marked [XmlElement("title")].
                        var found = uiComponent.GetType().GetProperties().Where(prop =>
                        {
                            var attributes = prop.GetCustomAttributes(typeof(System.Xml.Serialization.XmlElementAttribute), true);

                            if (attributes.Length != 1)
                                return false;

                            var attrib = attributes.First() as System.Xml.Serialization.XmlElementAttribute;

                            return attrib.ElementName.Equals(attribute.Name.ToString()) ? true : false;
                        });

                        // The raw string is assigned as it is, so the property must be a string. A
                        // type mismatch throws and is only logged below, and attributes with no
                        // matching property are ignored.
                        if (found.Count() == 1)
                        {
                            var prop = found.First();
                            prop.SetValue(uiComponent, attribute.Value, null);
                        }
                    }
                    catch (Exception e)
                    {
                        Log.Error(LTAG, "unknown attribute? e:{0}, attribute:{1}, uiComponent:{2}", e, attribute, uiComponent.Name);
                    }
                }

                // if component group - add subcomponents
                var uiComponentGroup = uiComponent as IUIComponentGroup;
                // Only IUIComponentGroup components have their child elements walked; children of
                // a plain component are ignored.
                if (uiComponentGroup != null && uiComponentNode.HasElements)
                {
                    foreach (XElement elem in uiComponentNode.Elements())
                    {
                        // Children go through the same creation, binding and recursion, so groups
                        // nest to any depth; here they are not checked with IsValid or
                        // initialised.
                        var subUIComponent = ActivateUIElement(elem); // rec
                        uiComponentGroup.AddSubcomponent(subUIComponent);
                    }
                }
            }

            return uiComponent;
        }

    }
}
