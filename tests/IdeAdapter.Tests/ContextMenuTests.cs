/*
 * Checks the Open... and Configure... items in the "IDE History..." drop-down of the context menus
 * the host builds. It covers which element kinds get them, when each item is enabled, and that
 * other objects or a selection of two get no drop-down. host.IdeItems gives each item as
 * "caption:enabled", or null when there is no drop-down.
 */
using System.Collections.Generic;
using torneTec.SystemDesk.Entities.EcuConfigurations;
using torneTec.SystemDesk.Entities.EntityFoundation.Core;
using torneTec.SystemDesk.Entities.Simulations;
using torneTec.SystemDesk.Entities.SoftwareSystems.IdeConfiguration;
using torneTec.SystemDesk.Entities.SoftwareSystems.Implementation;
using torneTec.SystemDesk.Entities.SoftwareSystems.InternalBehaviour;
using torneTec.SystemDesk.Entities.SoftwareSystems.SoftwareComponent;
using torneTec.SystemDesk.Entities.Systems;
using Xunit;

namespace IdeAdapter.Tests
{
    /// <summary>
    /// The "IDE History..." drop-down of the context menus the host builds.
    /// </summary>
    public class ContextMenuTests
    {
        [Fact]
        public void OpenAndConfigureOnTheTenElementKindsOnly()
        {
            using (TestHost host = new TestHost())
            {
                SystemValue system = new SystemValue();
                // The list holds ten kinds. The EcuConfiguration and the Vpu have the SystemValue
                // as owner, so OwnerSystemValue, which walks up the Owner links, finds a system
                // for them.
                BaseElement[] kinds =
                {
                    new AtomicSoftwareComponentValue(), new AtomicSoftwareComponentPart(), new AtomicSoftwareComponentType(),
                    new InternalBehaviourEntity(), new InternalBehaviourEntityValue(), new ImplementationEntity(),
                    new ImplementationEntityValue(), new EcuConfiguration { Owner = system }, system, new Vpu { Owner = system }
                };
                foreach (BaseElement element in kinds)
                {
                    // Before the element has IdeProjectConfigData, Open is disabled and Configure
                    // is already enabled.
                    Assert.Equal(new[] { "Open...:False", "Configure...:True" }, host.IdeItems(element));
                    // The same element is asked again after this, so the menu must be rebuilt from
                    // the element's current state each time.
                    element.IdeProjectConfigData = new IdeProjectConfig(element);
                    Assert.Equal(new[] { "Open...:True", "Configure...:True" }, host.IdeItems(element));
                }
                // A plain BaseElement and an object that is not an element both give null, so they
                // get no drop-down.
                Assert.Null(host.IdeItems(new BaseElement()));
                Assert.Null(host.IdeItems("text"));
            }
        }

        [Fact]
        public void FaultyReadOnlyOrDeletedElementsGetBothCommandsDisabled()
        {
            using (TestHost host = new TestHost())
            {
                BaseElement[] elements =
                {
                    new ImplementationEntity { IsFaulty = true }, new ImplementationEntity { IsWriteable = false },
                    new Vpu { IsMarkedForDeletion = true }
                };
                foreach (BaseElement element in elements)
                {
                    // A configuration is set first, so Open is disabled here only because of the
                    // flag and not because the configuration is missing.
                    element.IdeProjectConfigData = new IdeProjectConfig(element);
                    Assert.Equal(new[] { "Open...:False", "Configure...:False" }, host.IdeItems(element));
                }
            }
        }

        [Fact]
        public void ASelectionOfOneElementGetsItsMenuAndOfTwoNone()
        {
            using (TestHost host = new TestHost())
            {
                SystemValue system = new SystemValue();
                // A list holding one element gets the same items as that element alone. A list
                // holding two elements gets null.
                Assert.Equal(new[] { "Open...:False", "Configure...:True" }, host.IdeItems(new List<IBaseElement> { system }));
                Assert.Null(host.IdeItems(new List<IBaseElement> { system, new SystemValue() }));
            }
        }
    }
}
