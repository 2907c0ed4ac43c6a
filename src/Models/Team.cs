/*
 * Defines the team record that the grid binds to, plus a service used by the controller. LoadTeams
 * builds a new list of five fixed teams on every call. Save keeps only the last team passed to it,
 * in a field.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq.Expressions;
using System.Web;

namespace TelerikSample.Models
{
    public class Team
    {
        /// <summary>
        /// Nullable, so a posted team without an id still binds, leaving Id null.
        /// </summary>
        public int? Id { get; set; }

        /// <summary>
        /// Required makes TryUpdateModel fail when this value is missing or empty.
        /// </summary>
        [Required]
        public string TeamName { get; set; }

        [Required]
        public string Location { get; set; }

        /// <summary>
        /// The audit fields carry no Required attribute, so they may stay null on a posted team.
        /// </summary>
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }

        public string UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
    }

    public class TeamService
    {
        Team _team;

        /// <summary>
        /// Each call returns a new list, so changes made to it are lost on the next call.
        /// </summary>
        public IList<Team> LoadTeams()
        {
            IList<Team> _teams = new List<Team>();

            _teams.Add(new Team { Id = 1, TeamName = "New York Yankees", Location = "Bronx, New York", CreatedBy = "Alex", CreatedOn = new DateTime(2011, 03, 21) });
            _teams.Add(new Team { Id = 2, TeamName = "Boston Red Soxs", Location = "Boston, Mass.", CreatedBy = "Alex", CreatedOn = new DateTime(2011, 03, 21) });
            _teams.Add(new Team { Id = 3, TeamName = "Baltimore Orioles", Location = "Baltimore, Maryland", CreatedBy = "Alex", CreatedOn = new DateTime(2011, 03, 21) });
            _teams.Add(new Team { Id = 4, TeamName = "Tampa Bay Rays", Location = "Tampa, Florida", CreatedBy = "Alex", CreatedOn = new DateTime(2011, 03, 21) });
            _teams.Add(new Team { Id = 5, TeamName = "Toronto Blue Jays", Location = "Toronto, Ontario", CreatedBy = "Alex", CreatedOn = new DateTime(2011, 03, 21) });

            return _teams;
        }

        /// <summary>
        /// Holds the team in this service only; LoadTeams does not return it.
        /// </summary>
        public void Save(Team team)
        {
            _team = team;
        }
    }
}
