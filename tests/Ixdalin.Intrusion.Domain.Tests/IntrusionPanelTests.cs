/*
 * Unit tests for the IntrusionPanel aggregate and its parts: constructor checks, domain event
 * queueing, cloning, UpdatePanel and value equality. The Panel helper builds a fixed two-area,
 * two-point, two-user panel with one shared id, so separately built panels start equal and can
 * update one another. Each test changes a field on one copy and checks how equality, updating or
 * events respond.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ixdalin.Intrusion.Domain.AggregatesModel.IntrusionPanelsAggregate;
using Ixdalin.Intrusion.Domain.Events.IntrusionPanel;
using Xunit;

namespace Ixdalin.Intrusion.Domain.Tests
{
    public class IntrusionPanelTests
    {
        /// <summary>
        /// Shared by every panel the helper builds; UpdatePanel refuses a panel with another id, as
        /// the null-and-another-panel test shows.
        /// </summary>
        private static readonly Guid PanelId = Guid.NewGuid();

        /// <summary>
        /// Sets only area 1 in AreaLevels, so the helper's user 1 has level 1 there and user 2 has
        /// level 2.
        /// </summary>
        private static IntrusionUser User(int id, string passcode, int level)
        {
            var user = new IntrusionUser(id, "User " + id, passcode);
            user.AreaLevels[1] = level;
            return user;
        }

        /// <summary>
        /// The reversed flag flips the order of areas, points, users and reserved passcodes, and
        /// panelType swaps the model string. Together they let the equality test show that neither
        /// order nor panel type counts.
        /// </summary>
        private static IntrusionPanel Panel(bool reversed = false, string panelType = "Model A")
        {
            var areas = new List<IntrusionArea> { new IntrusionArea(1, "Hall"), new IntrusionArea(2, "Yard") };
            var points = new List<IntrusionPoint> { new IntrusionPoint(1, "Door", true, "Contact", 1), new IntrusionPoint(2, "Window", false, "Contact", null) };
            var users = new List<IntrusionUser> { User(1, "1234", 1), User(2, "5678", 2) };
            var passcodes = new List<string> { "0000", "9999" };
            if (reversed)
            {
                areas.Reverse();
                points.Reverse();
                users.Reverse();
                passcodes.Reverse();
            }

            return new IntrusionPanel(PanelId, "Panel", "Type", panelType, true, "H10302", areas, points, users,
                new[] { new IntrusionAuthorityLevel(1, "Master") }, new[] { new IntrusionUserGroup(1, "Staff") },
                new[] { new IntrusionLanguage(1, "English") }, passcodes);
        }

        [Fact]
        public void Constructor_KeepsPartsAndCopiesSequences()
        {
            var areas = new List<IntrusionArea> { new IntrusionArea(1, "Hall") };
            // Only areas are passed, so every other collection is expected to start empty rather
            // than null.
            var panel = new IntrusionPanel(PanelId, "Panel", "Type", "Model A", true, "H10302", areas);
            // Adding after construction must not reach the panel, which proves the constructor
            // copies the sequence instead of keeping the caller's list.
            areas.Add(new IntrusionArea(2, "Yard"));

            Assert.Equal(PanelId, panel.Id);
            Assert.Equal("Panel", panel.Name);
            Assert.Equal("Type", panel.Type);
            Assert.Equal("Model A", panel.PanelType);
            Assert.True(panel.RemoteUserSupported);
            Assert.Equal("H10302", panel.CardType);
            Assert.Equal("Hall", Assert.Single(panel.Areas).Name);
            Assert.Empty(panel.Points);
            Assert.Empty(panel.Users);
            Assert.Empty(panel.AuthorityLevels);
            Assert.Empty(panel.UserGroups);
            Assert.Empty(panel.Languages);
            Assert.Empty(panel.ReservedPasscodes);
        }

        [Fact]
        public void Constructors_RejectMissingData()
        {
            // An empty Guid fails with ArgumentException exactly; the empty strings that follow
            // fail with ArgumentNullException naming the offending parameter.
            Assert.Throws<ArgumentException>(() => new IntrusionPanel(Guid.Empty, "Panel", "Type", "Model", false, "Card"));
            Assert.Equal("name", Assert.Throws<ArgumentNullException>(() => new IntrusionPanel(PanelId, "", "Type", "Model", false, "Card")).ParamName);
            Assert.Equal("type", Assert.Throws<ArgumentNullException>(() => new IntrusionPanel(PanelId, "Panel", "", "Model", false, "Card")).ParamName);
            Assert.Equal("panelType", Assert.Throws<ArgumentNullException>(() => new IntrusionPanel(PanelId, "Panel", "Type", "", false, "Card")).ParamName);
            Assert.Equal("cardType", Assert.Throws<ArgumentNullException>(() => new IntrusionPanel(PanelId, "Panel", "Type", "Model", false, "")).ParamName);

            Assert.Throws<ArgumentOutOfRangeException>(() => new IntrusionArea(-1, "Hall"));
            Assert.Throws<ArgumentNullException>(() => new IntrusionLanguage(1, ""));
            Assert.Equal("pointType", Assert.Throws<ArgumentNullException>(() => new IntrusionPoint(1, "Door", false, "", null)).ParamName);
            Assert.Equal("passcode", Assert.Throws<ArgumentNullException>(() => new IntrusionUser(1, "User", "")).ParamName);
        }

        [Fact]
        public void NewPanelAndNotReferenced_QueueEventsWithThePanelId()
        {
            var panel = Panel();
            // DomainEvents stays null until the first event is queued.
            Assert.Null(panel.DomainEvents);

            panel.NewPanel();
            panel.NotReferenced();

            // Events keep the order they were queued in, and both carry the panel's id.
            Assert.Collection(panel.DomainEvents,
                e => Assert.Equal(PanelId, Assert.IsType<PanelAddedDomainEvent>(e).PanelId),
                e => Assert.Equal(PanelId, Assert.IsType<PanelNotReferencedDomainEvent>(e).PanelId));

            panel.RemoveDomainEvent(panel.DomainEvents.First());
            Assert.IsType<PanelNotReferencedDomainEvent>(Assert.Single(panel.DomainEvents));
            panel.ClearDomainEvents();
            // Clearing leaves an empty collection, not null.
            Assert.Empty(panel.DomainEvents);
        }

        [Fact]
        public void Clone_GivesAnEqualSeparateCopyWithoutEvents()
        {
            var panel = Panel();
            panel.NewPanel();

            var copy = (IntrusionPanel)panel.Clone();

            Assert.Equal(panel, copy);
            // Queued events are not carried over to the clone.
            Assert.Null(copy.DomainEvents);
            // Changing a nested dictionary, a point flag and the passcode list on the copy checks
            // that the clone is deep: the original keeps level 1, a bypassable door and two
            // passcodes.
            copy.Users[0].AreaLevels[1] = 2;
            copy.Points[0].Bypassable = false;
            copy.ReservedPasscodes.Add("1111");
            Assert.Equal(1, panel.Users[0].AreaLevels[1]);
            Assert.True(panel.Points[0].Bypassable);
            Assert.Equal(2, panel.ReservedPasscodes.Count);
            Assert.NotEqual(panel, copy);
        }

        [Fact]
        public void UpdatePanel_TakesChangedDataOnce()
        {
            var panel = Panel();
            var changed = Panel();
            changed.Name = "Renamed";
            // Only the name and the first user's passcode differ, so the update has something to
            // copy.
            changed.Users[0].Passcode = "4321";

            Assert.True(panel.UpdatePanel(changed));
            Assert.Equal("Renamed", panel.Name);
            Assert.Equal("4321", panel.Users[0].Passcode);
            Assert.Equal(PanelId, Assert.IsType<PanelUpdatedDomainEvent>(Assert.Single(panel.DomainEvents)).PanelId);

            // Once the panel matches, a second update returns false and queues no further event,
            // leaving the single PanelUpdated event.
            Assert.False(panel.UpdatePanel(changed));
            Assert.Single(panel.DomainEvents);
        }

        [Fact]
        public void UpdatePanel_TakesTypeLanguagesAndReservedPasscodes()
        {
            var panel = Panel();
            var changed = Panel();
            // Type, languages and reserved passcodes are changed together to check that
            // UpdatePanel compares and copies these fields as well.
            changed.Type = "Other";
            changed.Languages.Add(new IntrusionLanguage(2, "French"));
            changed.ReservedPasscodes.Add("1111");

            Assert.True(panel.UpdatePanel(changed));
            Assert.Equal("Other", panel.Type);
            Assert.Equal(2, panel.Languages.Count);
            Assert.Contains("1111", panel.ReservedPasscodes);
            Assert.False(panel.UpdatePanel(changed));
        }

        [Fact]
        public void UpdatePanel_RejectsNullAndAnotherPanel()
        {
            var panel = Panel();

            Assert.Throws<ArgumentNullException>(() => panel.UpdatePanel(null));
            Assert.Throws<ArgumentException>(() => panel.UpdatePanel(new IntrusionPanel(Guid.NewGuid(), "Panel", "Type", "Model A", true, "H10302")));
            // Neither rejected call may queue an event, so DomainEvents is still null.
            Assert.Null(panel.DomainEvents);
        }

        [Fact]
        public void Equals_IgnoresOrderAndPanelType()
        {
            var panel = Panel();
            var other = Panel(reversed: true, panelType: "Serial 42");

            // Equal panels must also give equal hash codes, so hash building is expected to ignore
            // list order and panel type too.
            Assert.Equal(panel, other);
            Assert.Equal(panel.GetHashCode(), other.GetHashCode());
        }

        [Fact]
        public void Equals_TellsPanelsApartByTheirPartsOwnFields()
        {
            var bypass = Panel();
            // Each copy differs from a fresh panel in one field of one part: the window's bypass
            // flag, user 2's passcode, a new area 2 level for user 2, or the first language's
            // name.
            bypass.Points[1].Bypassable = true;
            var passcode = Panel();
            passcode.Users[1].Passcode = "0001";
            var levels = Panel();
            levels.Users[1].AreaLevels[2] = 1;
            var language = Panel();
            language.Languages[0].Name = "French";

            Assert.NotEqual(Panel(), bypass);
            Assert.NotEqual(Panel(), passcode);
            Assert.NotEqual(Panel(), levels);
            Assert.NotEqual(Panel(), language);
        }

        [Fact]
        public void UserEquals_ThroughTheBaseTypeComparesOwnFields()
        {
            // Typed as the base class so the call goes through the base Equals; users that differ
            // only by passcode must still be unequal.
            IntrusionValueObject user = new IntrusionUser(1, "User", "1234");
            IntrusionValueObject other = new IntrusionUser(1, "User", "5678");

            Assert.False(EqualityComparer<IntrusionValueObject>.Default.Equals(user, other));
        }

        [Fact]
        public void Equals_ComparesReservedPasscodesBothWays()
        {
            var ones = Panel();
            ones.ReservedPasscodes = new List<string> { "1", "1", "1" };
            var distinct = Panel();
            distinct.ReservedPasscodes = new List<string> { "1", "2", "3" };
            var left = Panel();
            left.ReservedPasscodes = new List<string> { "1", "1", "2" };
            var right = Panel();
            right.ReservedPasscodes = new List<string> { "1", "2", "2" };

            // Checked both ways because {1,1,1} is contained in {1,2,3} but not the reverse. By
            // contrast, {1,1,2} and {1,2,2} hold the same distinct values, so they count as equal
            // and duplicate counts are ignored.
            Assert.False(ones.Equals(distinct));
            Assert.False(distinct.Equals(ones));
            Assert.True(left.Equals(right));
        }
    }
}
