/*
 * Walks through the intrusion panel aggregate from the console. It builds a two-user panel, queues
 * its added event, edits a detached clone and passes that clone to UpdatePanel twice. It then
 * prints the queued event types and catches the constructor's rejection of an empty name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ixdalin.Intrusion.Domain.AggregatesModel.IntrusionPanelsAggregate;

namespace Example
{
    /// <summary>
    /// Builds a panel, updates it from a changed copy and shows a rejected panel.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            var master = new IntrusionAuthorityLevel(1, "Master");
            // Each AreaLevels entry maps an area id to an authority level id, so Alice holds the
            // Master level in both areas while Bob holds it only in area 1.
            var alice = new IntrusionUser(1, "Alice", "1234") { UserGroup = 1, AreaLevels = new Dictionary<int, int> { [1] = master.Id, [2] = master.Id } };
            var bob = new IntrusionUser(2, "Bob", "5678") { UserGroup = 1, AreaLevels = new Dictionary<int, int> { [1] = master.Id } };

            var panel = new IntrusionPanel(
                Guid.NewGuid(), "Head office", "Intrusion", "Model 100", true, "26bit H10301",
                new[] { new IntrusionArea(1, "Ground floor"), new IntrusionArea(2, "First floor") },
                new[] { new IntrusionPoint(1, "Front door", true, "Contact", 1), new IntrusionPoint(2, "Hall motion", false, "Motion", 2) },
                new[] { alice, bob },
                new[] { master },
                new[] { new IntrusionUserGroup(1, "Staff") },
                new[] { new IntrusionLanguage(1, "English") },
                new[] { "0000", "9999" });
            panel.NewPanel();

            // The clone is detached from the panel, so the edits below change only the copy and
            // give UpdatePanel real differences to take over.
            var copy = (IntrusionPanel)panel.Clone();
            copy.Users[1].Passcode = "8765";
            copy.Points.Add(new IntrusionPoint(3, "Back door", true, "Contact", 1));

            Console.WriteLine($"First update: {panel.UpdatePanel(copy)}");
            Console.WriteLine($"Second update: {panel.UpdatePanel(copy)}");
            // DomainEvents stays null until an event is queued, so this Select relies on NewPanel
            // having run above.
            Console.WriteLine($"Queued events: {string.Join(", ", panel.DomainEvents.Select(e => e.GetType().Name))}");

            try
            {
                new IntrusionPanel(Guid.NewGuid(), "", "Intrusion", "Model 100", false, "26bit H10301");
            }
            catch (ArgumentNullException ex)
            {
                Console.WriteLine($"Rejected panel: {ex.Message}");
            }
        }
    }
}
