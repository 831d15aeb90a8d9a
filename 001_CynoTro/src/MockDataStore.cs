/*
 * Serves fixed tournament data from memory, with no network or storage. Each public async method
 * calls a private builder that creates a fresh list from literal values, stores it in the matching
 * field and hands it back inside an already completed task. Every call therefore returns a new
 * list, and edits made to an earlier one never reach later calls. The three tables link by data
 * alone: a fixture's TeamGroupName equals a group's GroupName letter, and the short image codes in
 * fixtures, groups and teams come from one shared set of values.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using CynoTro.Models;

namespace CynoTro
{
    public class MockDataStore
    {
        /// <summary>
        /// Last list built by getFixtures; null until the first fixture request, then replaced on
        /// each call rather than reused.
        /// </summary>
        List<Fixture> items;
        /// <summary>
        /// Same pattern for groups: null until getGroups runs, then overwritten by each call.
        /// </summary>
        List<Group> groups;
        /// <summary>
        /// Same pattern for teams, filled by getTeams.
        /// </summary>
        List<Team> teams;

        /// <summary>
        /// Builds nothing, so all three fields stay null until the matching getter runs; only those
        /// getters read or write them.
        /// </summary>
        public MockDataStore()
        {
        }
         
        /// <summary>
        /// Holds a single team, Id 1 in group A; its FlagUrl uses the same lowercase code as that
        /// team's image code in the group and fixture tables.
        /// </summary>
        List<Team> getTeams()
        {
            teams = new List<Team>()
            {
                new Team { Id = 1, GroupName = "A",TeamName="RUSSIA",FlagUrl="rus" },
            };
            return teams;
        }
        /// <summary>
        /// Unlike the other two builders this one is public, so it can be called directly without
        /// the async wrapper; each call still makes a new list.
        /// </summary>
        public List<Group> getGroups()
        {
            // Eight groups, Ids 1 to 8 paired with letters A to H in order. Each group names its
            // four teams in upper case and gives each an image code in the matching slot:
            // Team1Name pairs with Team1ImgName, Team2Name with Team2ImgName, and so on.
            groups = new List<Group>()
            {
                new Group { Id = 1, GroupName = "A",Team1Name="RUSSIA",Team2Name="SAUDI ARABIA",Team3Name="EGYPT",Team4Name="URUGUAY",Team1ImgName="rus",Team2ImgName="ksa",
                    Team3ImgName="egy",Team4ImgName="uru"},
                new Group { Id = 2, GroupName = "B",Team1Name="PORTUGAL",Team2Name="SPAIN",Team3Name="MOROCCO",Team4Name="IRAN",Team1ImgName="por",Team2ImgName="esp",
                    Team3ImgName="mar",Team4ImgName="irn" },
                new Group { Id = 3, GroupName = "C",Team1Name="FRANCE",Team2Name="AUSTRALIA",Team3Name="PERU",Team4Name="DENMARK",Team1ImgName="fra",Team2ImgName="aus",
                    Team3ImgName="per",Team4ImgName="den"},
                new Group { Id = 4, GroupName = "D",Team1Name="ARGENTINA",Team2Name="ICELAND",Team3Name="CROATIA",Team4Name="NIGERIA",Team1ImgName="arg",Team2ImgName="isl",
                    Team3ImgName="cro",Team4ImgName="nga"},
                new Group { Id = 5, GroupName = "E",Team1Name="BRAZIL",Team2Name="SWITZERLAND",Team3Name="COSTA RICA",Team4Name="SERBIA",Team1ImgName="bra",Team2ImgName="sui",
                    Team3ImgName="crc",Team4ImgName="srb"},
                new Group { Id = 6, GroupName = "F",Team1Name="GERMANY",Team2Name="MEXICO",Team3Name="SWEDEN",Team4Name="KOREA REPUBLIC",Team1ImgName="ger",Team2ImgName="mex",
                    Team3ImgName="swe",Team4ImgName="kor"},
                new Group { Id = 7, GroupName = "G",Team1Name="BELGIUM",Team2Name="PANAMA",Team3Name="TUNISIA",Team4Name="ENGLAND",Team1ImgName="bel",Team2ImgName="pan",
                    Team3ImgName="tun",Team4ImgName="eng"},
                new Group { Id = 8, GroupName = "H",Team1Name="POLAND",Team2Name="SENEGAL",Team3Name="COLOMBIA",Team4Name="JAPAN",Team1ImgName="pol",Team2ImgName="sen",
                    Team3ImgName="col",Team4ImgName="jpn"},
            };
            // These upper-case names differ from the title-case names in the fixture list (RUSSIA
            // against Russia), so matching a group's teams to their fixtures by name needs a
            // case-insensitive compare; the image codes match exactly.
            return groups;
        }

        /// <summary>
        /// Builds 48 fixtures with Ids 1 to 48, six for each group letter A to H, one for each
        /// pairing of that group's four teams. Group A, for example, has Ids 1, 2, 15, 19, 35 and
        /// 36, so each team appears in exactly three fixtures. Team1ImageUrl and Team2ImageUrl hold
        /// the short codes used in the group table rather than full addresses.
        /// </summary>
        List<Fixture> getFixtures()
        {
            // Id is the only unique key. Stadium names repeat (Luzhniki Stadium hosts Ids 1, 10,
            // 18 and 37), and Ids 35 and 36 share both date and time. FixtureDay is stored as
            // separate text, not derived from FixtureDate, so changing a date means changing its
            // day as well. List order is Id order, which is not kickoff order within a date: Id 9
            // at "06 PM" comes before Id 10 at "03 PM". Sorting FixtureTime as plain text also
            // misorders it, placing "03 PM" before "12 PM" although noon is earlier, so a time
            // order needs the text parsed first. Every FixtureDate starts with a two-digit day and
            // uses one month word, so comparing the leading two characters does order dates.
            items = new List<Fixture>()
            {
                new Fixture { Id = 1, FixtureDate = "14th Jun",FixtureTime="03 PM",FixtureDay="Thursday",Stadium="Luzhniki Stadium",Team1Name="Russia",Team2Name="Saudi Arabia",Team1ImageUrl="rus",Team2ImageUrl="ksa", TeamGroupName = "A"},
                new Fixture { Id = 2, FixtureDate = "15th Jun",FixtureTime="12 PM",FixtureDay="Friday",Stadium="Ekaterinburg Arena",Team1Name="Egypt",Team2Name="Uruguay",Team1ImageUrl="egy",Team2ImageUrl="uru", TeamGroupName = "A"},
                new Fixture { Id = 3, FixtureDate = "15th Jun",FixtureTime="03 PM",FixtureDay="Friday",Stadium="Saint Petersburg Stadium",Team1Name="Morocco",Team2Name="Iran",Team1ImageUrl="mar",Team2ImageUrl="irn", TeamGroupName = "B"},
                new Fixture { Id = 4, FixtureDate = "15th Jun",FixtureTime="06 PM",FixtureDay="Friday",Stadium="Fisht Stadium",Team1Name="Portugal",Team2Name="Spain",Team1ImageUrl="por",Team2ImageUrl="esp", TeamGroupName = "B"},
                new Fixture { Id = 5, FixtureDate = "16th Jun",FixtureTime="10 AM",FixtureDay="Saturday",Stadium="Kazan Arena",Team1Name="France",Team2Name="Australia",Team1ImageUrl="fra",Team2ImageUrl="aus", TeamGroupName = "C"},
                new Fixture { Id = 6, FixtureDate = "16th Jun",FixtureTime="01 PM",FixtureDay="Saturday",Stadium="Spartak Stadium",Team1Name="Argentina",Team2Name="Iceland",Team1ImageUrl="arg",Team2ImageUrl="isl", TeamGroupName = "D"},
                new Fixture { Id = 7, FixtureDate = "16th Jun",FixtureTime="04 PM",FixtureDay="Saturday",Stadium="Mordovia Arena",Team1Name="Peru",Team2Name="Denmark",Team1ImageUrl="per",Team2ImageUrl="den", TeamGroupName = "C"},
                new Fixture { Id = 8, FixtureDate = "16th Jun",FixtureTime="07 PM",FixtureDay="Saturday",Stadium="Kaliningrad Stadium",Team1Name="Croatia",Team2Name="Nigeria",Team1ImageUrl="cro",Team2ImageUrl="nga", TeamGroupName = "D"},
                new Fixture { Id = 9, FixtureDate = "17th Jun",FixtureTime="06 PM",FixtureDay="Sunday",Stadium="Rostov Arena",Team1Name="Brazil",Team2Name="Switzerland",Team1ImageUrl="bra",Team2ImageUrl="sui", TeamGroupName = "E"},
                new Fixture { Id = 10, FixtureDate = "17th Jun",FixtureTime="03 PM",FixtureDay="Sunday",Stadium="Luzhniki Stadium",Team1Name="Germany",Team2Name="Mexico",Team1ImageUrl="ger",Team2ImageUrl="mex", TeamGroupName = "F"},
                new Fixture { Id = 11, FixtureDate = "17th Jun",FixtureTime="12 PM",FixtureDay="Sunday",Stadium="Samara Arena",Team1Name="Costa Rica",Team2Name="Serbia",Team1ImageUrl="crc",Team2ImageUrl="srb", TeamGroupName = "E"},
                new Fixture { Id = 12, FixtureDate = "18th Jun",FixtureTime="12 PM",FixtureDay="Monday",Stadium="Nizhny Novgorod Stadium",Team1Name="Sweden",Team2Name="Korea Republic",Team1ImageUrl="swe",Team2ImageUrl="kor", TeamGroupName = "F"},
                new Fixture { Id = 13, FixtureDate = "18th Jun",FixtureTime="03 PM",FixtureDay="Monday",Stadium="Fisht Stadium",Team1Name="Belgium",Team2Name="Panama",Team1ImageUrl="bel",Team2ImageUrl="pan", TeamGroupName = "G"},
                new Fixture { Id = 14, FixtureDate = "18th Jun",FixtureTime="06 PM",FixtureDay="Monday",Stadium="Volgograd Arena",Team1Name="Tunisia",Team2Name="England",Team1ImageUrl="tun",Team2ImageUrl="eng", TeamGroupName = "G"},
                new Fixture { Id = 15, FixtureDate = "19th Jun",FixtureTime="06 PM",FixtureDay="Tuesday",Stadium="Saint Petersburg Stadium",Team1Name="Russia",Team2Name="Egypt",Team1ImageUrl="rus",Team2ImageUrl="egy", TeamGroupName = "A"},
                new Fixture { Id = 16, FixtureDate = "19th Jun",FixtureTime="03 PM",FixtureDay="Tuesday",Stadium="Spartak Stadium",Team1Name="Poland",Team2Name="Senegal",Team1ImageUrl="pol",Team2ImageUrl="sen", TeamGroupName = "H"},
                new Fixture { Id = 17, FixtureDate = "19th Jun",FixtureTime="12 PM",FixtureDay="Tuesday",Stadium="Mordovia Arena",Team1Name="Colombia",Team2Name="Japan",Team1ImageUrl="col",Team2ImageUrl="jpn", TeamGroupName = "H"},
                new Fixture { Id = 18, FixtureDate = "20th Jun",FixtureTime="12 PM",FixtureDay="Wednesday",Stadium="Luzhniki Stadium",Team1Name="Portugal",Team2Name="Morocco",Team1ImageUrl="por",Team2ImageUrl="mar", TeamGroupName = "B"},
                new Fixture { Id = 19, FixtureDate = "20th Jun",FixtureTime="03 PM",FixtureDay="Wednesday",Stadium="Rostov Arena",Team1Name="Uruguay",Team2Name="Saudi Arabia",Team1ImageUrl="uru",Team2ImageUrl="ksa", TeamGroupName = "A"},
                new Fixture { Id = 20, FixtureDate = "20th Jun",FixtureTime="06 PM",FixtureDay="Wednesday",Stadium="Kazan Arena",Team1Name="Iran",Team2Name="Spain",Team1ImageUrl="irn",Team2ImageUrl="esp", TeamGroupName = "B"},
                new Fixture { Id = 21, FixtureDate = "21st Jun",FixtureTime="06 PM",FixtureDay="Thursday",Stadium="Nizhny Novgorod Stadium",Team1Name="Argentina",Team2Name="Croatia",Team1ImageUrl="arg",Team2ImageUrl="cro", TeamGroupName = "D"},
                new Fixture { Id = 22, FixtureDate = "21st Jun",FixtureTime="03 PM",FixtureDay="Thursday",Stadium="Ekaterinburg Arena",Team1Name="France",Team2Name="Peru",Team1ImageUrl="fra",Team2ImageUrl="per", TeamGroupName = "C"},
                new Fixture { Id = 23, FixtureDate = "21st Jun",FixtureTime="12 PM",FixtureDay="Thursday",Stadium="Samara Arena",Team1Name="Denmark",Team2Name="Australia",Team1ImageUrl="den",Team2ImageUrl="aus", TeamGroupName = "C"},
                new Fixture { Id = 24, FixtureDate = "22nd Jun",FixtureTime="12 PM",FixtureDay="Friday",Stadium="Saint Petersburg Stadium",Team1Name="Brazil",Team2Name="Costa Rica",Team1ImageUrl="bra",Team2ImageUrl="crc", TeamGroupName = "E"},
                new Fixture { Id = 25, FixtureDate = "22nd Jun",FixtureTime="03 PM",FixtureDay="Friday",Stadium="Volgograd Arena",Team1Name="Nigeria",Team2Name="Iceland",Team1ImageUrl="nga",Team2ImageUrl="isl", TeamGroupName = "D"},
                new Fixture { Id = 26, FixtureDate = "22nd Jun",FixtureTime="06 PM",FixtureDay="Friday",Stadium="Kaliningrad Stadium",Team1Name="Serbia",Team2Name="Switzerland",Team1ImageUrl="srb",Team2ImageUrl="sui", TeamGroupName = "E"},
                new Fixture { Id = 27, FixtureDate = "23rd Jun",FixtureTime="06 PM",FixtureDay="Saturday",Stadium="Fisht Stadium",Team1Name="Germany",Team2Name="Sweden",Team1ImageUrl="ger",Team2ImageUrl="swe", TeamGroupName = "F"},
                new Fixture { Id = 28, FixtureDate = "23rd Jun",FixtureTime="03 PM",FixtureDay="Saturday",Stadium="Rostov Arena",Team1Name="Korea Republic",Team2Name="Mexico",Team1ImageUrl="kor",Team2ImageUrl="mex", TeamGroupName = "F"},
                new Fixture { Id = 29, FixtureDate = "23rd Jun",FixtureTime="12 PM",FixtureDay="Saturday",Stadium="Spartak Stadium",Team1Name="Belgium",Team2Name="Tunisia",Team1ImageUrl="bel",Team2ImageUrl="tun", TeamGroupName = "G"},
                new Fixture { Id = 30, FixtureDate = "24th Jun",FixtureTime="12 PM",FixtureDay="Sunday",Stadium="Nizhny Novgorod Stadium",Team1Name="England",Team2Name="Panama",Team1ImageUrl="eng",Team2ImageUrl="pan", TeamGroupName = "G"},
                new Fixture { Id = 31, FixtureDate = "24th Jun",FixtureTime="03 PM",FixtureDay="Sunday",Stadium="Ekaterinburg Arena",Team1Name="Japan",Team2Name="Senegal",Team1ImageUrl="jpn",Team2ImageUrl="sen", TeamGroupName = "H"},
                new Fixture { Id = 32, FixtureDate = "24th Jun",FixtureTime="06 PM",FixtureDay="Sunday",Stadium="Kazan Arena",Team1Name="Poland",Team2Name="Colombia",Team1ImageUrl="pol",Team2ImageUrl="col", TeamGroupName = "H"},
                new Fixture { Id = 33, FixtureDate = "25th Jun",FixtureTime="06 PM",FixtureDay="Monday",Stadium="Kaliningrad Stadium",Team1Name="Spain",Team2Name="Morocco",Team1ImageUrl="esp",Team2ImageUrl="mar", TeamGroupName = "B"},
                new Fixture { Id = 34, FixtureDate = "25th Jun",FixtureTime="06 PM",FixtureDay="Monday",Stadium="Mordovia Arena",Team1Name="Iran",Team2Name="Portugal",Team1ImageUrl="irn",Team2ImageUrl="por", TeamGroupName = "B"},
                new Fixture { Id = 35, FixtureDate = "25th Jun",FixtureTime="02 PM",FixtureDay="Monday",Stadium="Volgograd Arena",Team1Name="Saudi Arabia",Team2Name="Egypt",Team1ImageUrl="ksa",Team2ImageUrl="egy", TeamGroupName = "A"},
                new Fixture { Id = 36, FixtureDate = "25th Jun",FixtureTime="02 PM",FixtureDay="Monday",Stadium="Samara Arena",Team1Name="Uruguay",Team2Name="Russia",Team1ImageUrl="uru",Team2ImageUrl="rus", TeamGroupName = "A"},
                new Fixture { Id = 37, FixtureDate = "26th Jun",FixtureTime="02 PM",FixtureDay="Tuesday",Stadium="Luzhniki Stadium",Team1Name="Denmark",Team2Name="France",Team1ImageUrl="den",Team2ImageUrl="fra", TeamGroupName = "C"},
                new Fixture { Id = 38, FixtureDate = "26th Jun",FixtureTime="02 PM",FixtureDay="Tuesday",Stadium="Fisht Stadium",Team1Name="Australia",Team2Name="Peru",Team1ImageUrl="aus",Team2ImageUrl="per", TeamGroupName = "C"},
                new Fixture { Id = 39, FixtureDate = "26th Jun",FixtureTime="06 PM",FixtureDay="Tuesday",Stadium="Saint Petersburg Stadium",Team1Name="Nigeria",Team2Name="Argentina",Team1ImageUrl="nga",Team2ImageUrl="arg", TeamGroupName = "D"},
                new Fixture { Id = 40, FixtureDate = "26th Jun",FixtureTime="06 PM",FixtureDay="Tuesday",Stadium="Rostov Arena",Team1Name="Iceland",Team2Name="Croatia",Team1ImageUrl="isl",Team2ImageUrl="cro", TeamGroupName = "D"},
                new Fixture { Id = 41, FixtureDate = "27th Jun",FixtureTime="06 PM",FixtureDay="Wednesday",Stadium="Nizhny Novgorod Stadium",Team1Name="Switzerland",Team2Name="Costa Rica",Team1ImageUrl="sui",Team2ImageUrl="crc", TeamGroupName = "E"},
                new Fixture { Id = 42, FixtureDate = "27th Jun",FixtureTime="06 PM",FixtureDay="Wednesday",Stadium="Spartak Stadium",Team1Name="Serbia",Team2Name="Brazil",Team1ImageUrl="srb",Team2ImageUrl="bra", TeamGroupName = "E"},
                new Fixture { Id = 43, FixtureDate = "27th Jun",FixtureTime="02 PM",FixtureDay="Wednesday",Stadium="Kazan Arena",Team1Name="Korea Republic",Team2Name="Germany",Team1ImageUrl="kor",Team2ImageUrl="ger", TeamGroupName = "F"},
                new Fixture { Id = 44, FixtureDate = "27th Jun",FixtureTime="02 PM",FixtureDay="Wednesday",Stadium="Ekaterinburg Arena",Team1Name="Mexico",Team2Name="Sweden",Team1ImageUrl="mex",Team2ImageUrl="swe", TeamGroupName = "F"},
                new Fixture { Id = 45, FixtureDate = "28th Jun",FixtureTime="02 PM",FixtureDay="Thursday",Stadium="Volgograd Arena",Team1Name="Japan",Team2Name="Poland",Team1ImageUrl="jpn",Team2ImageUrl="pol", TeamGroupName = "H"},
                new Fixture { Id = 46, FixtureDate = "28th Jun",FixtureTime="02 PM",FixtureDay="Thursday",Stadium="Samara Arena",Team1Name="Senegal",Team2Name="Colombia",Team1ImageUrl="sen",Team2ImageUrl="col", TeamGroupName = "H"},
                new Fixture { Id = 47, FixtureDate = "28th Jun",FixtureTime="06 PM",FixtureDay="Thursday",Stadium="Mordovia Arena",Team1Name="Panama",Team2Name="Tunisia",Team1ImageUrl="pan",Team2ImageUrl="tun", TeamGroupName = "G"},
                new Fixture { Id = 48, FixtureDate = "28th Jun",FixtureTime="06 PM",FixtureDay="Thursday",Stadium="Kaliningrad Stadium",Team1Name="England",Team2Name="Belgium",Team1ImageUrl="eng",Team2ImageUrl="bel", TeamGroupName = "G"},
            };
            // The caller gets the same instance the field now holds, until the next call replaces
            // the field.
            return items;
        }
        /// <summary>
        /// Task.FromResult wraps a list built synchronously on the calling thread, so the await
        /// finishes at once and the method completes before it returns to its caller.
        /// </summary>
        public async Task<List<Fixture>> GetAllFixtureAsync(bool forceRefresh = false)
        {
            return await Task.FromResult(getFixtures());
        }
        /// <summary>
        /// Completes synchronously in the same way, giving a new group list on each call.
        /// </summary>
        public async Task<List<Group>> GetAllGroupsAsync(bool forceRefresh = false)
        {
            return await Task.FromResult(getGroups());
        }
        /// <summary>
        /// Also completes at once and returns the one-entry team list.
        /// </summary>
        public async Task<List<Team>> GetAllTeamAsync(bool forceRefresh = false)
        {
            return await Task.FromResult(getTeams());
        }
    }
}
