using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using AndroidX.Fragment.App;
using Pandemic_Leader.Fragments;
using Pandemic_Leader.Helpers;
using Realms;
using System;
using System.Linq;
using static Pandemic_Leader.Helpers.Data;
using static Pandemic_Leader.Helpers.Game;

namespace Pandemic_Leader
{
    public partial class GameActivity : BaseActivity,
        DialogFragment_Settings.ICommunicator,
        Fragment_Disease.ICommunicator,
        Fragment_Ministry.ICommunicator,
        Fragment_Decision.ICommunicator,
        Fragment_Country.ICommunicator,
        Fragment_DayChange.ICommunicator,
        DialogFragment_Result.ICommunicator,
        DialogFragment_Objective.ICommunicator,
        Fragment_Graph.ICommunicator,
        DialogFragment_Resign.ICommunicator,
        Fragment_LeftPanel.ICommunicator,
        Fragment_RightPanel.ICommunicator,
        DialogFragment_Counter.ICommunicator,
        DialogFragment_Meeting.ICommunicator,
        DialogFragment_Guide.ICommunicator,
        Fragment_BottomPanel.ICommunicator,
        Fragment_State.ICommunicator,
        DialogFragment_Action.ICommunicator,
        DialogFragment_Election.ICommunicator
    {
        /// <summary>
        /// Runs against the objects in game_realm and writes its outcome into activity fields.
        /// result is assigned when an end condition is met but is never reset here, and game_active
        /// is cleared each time a day ends.
        /// </summary>
        void Update_Game(Realms.Realm game_realm)
        {
            // First() takes the single Parameter, Country, Pandemic and Stage records and throws
            // if any of them is missing.
            game_parameters = game_realm.All<Parameter>().First();
            game_country = game_realm.All<Country>().First();
            // The ToList() calls copy the query results into lists. Objects added to the realm
            // later in this call, such as log events and aid decisions, are not in game_events or
            // game_decisions, and game_events.Count does not grow with them.
            game_ministries = game_realm.All<Ministry>().ToList();
            game_pandemic = game_realm.All<Pandemic>().First();
            game_stage = game_realm.All<Stage>().First();
            game_events = game_realm.All<Event>().ToList();
            game_objectives = game_realm.All<Objective>().ToList();
            game_decisions = game_realm.All<Decision>().ToList();
            game_alerts = game_realm.All<Alert>().ToList();
            game_factors = game_realm.All<Factor>().ToList();

            // Each pass is one ten-minute tick. The condition at the bottom repeats passes only in
            // fast mode and stops once Interval_Counter reaches 60, so a fast call finishes the
            // current day. Being a do-while, it always runs at least one pass.
            do 
            {
                #region Day Change

                // DateTime moves 600 minutes over the 60 ticks that make up one Day_Counter step.
                game_parameters.DateTime = game_parameters.DateTime.AddMinutes(10);
                game_parameters.Interval_Counter++;
                // Income is spread over the ticks: each tick adds Income / 60000, so 60 ticks add
                // Income / 1000. For example, Income 5000 adds about 0.083 per tick and 5 per day.
                game_country.Cash += game_country.Income / 60000.0;

                // At tick 11 of a day, and only once infections exist, random.Next(4) == 3 gives a
                // 1 in 4 chance to open a meeting with one ministry.
                if (game_parameters.Interval_Counter == 11 && random.Next(4) == 3 && game_pandemic.Total_Infected > 0)
                {
                    // The ministry with Index 10 never gets a meeting. Meeting = 1 marks a new
                    // request, and the end-of-day block later moves it on.
                    var available_ministries = game_ministries.Where(i => i.Index != 10).ToList();
                    if (available_ministries.Count() > 0)
                    {
                        var ministry_pick = random.Next(available_ministries.Count());
                        available_ministries[ministry_pick].Meeting = 1;
                        game_parameters.Update = Resources.GetString(Resource.String.notification_ministry_new_meeting) + " " + available_ministries[ministry_pick].Full_Name;
                    }
                }

                // Tick 13 sets the bonus flag on 1 roll in 10, because only the value 9 matches.
                // This method never clears the flag.
                if (game_parameters.Interval_Counter == 13 && random.Next(10) == 9 && game_pandemic.Total_Infected > 0)
                {
                    game_parameters.Bonus_Indicator = true;
                }

                // Objectives are checked only after tick 7 of a day and once more than 10 people
                // have been removed. Only Pending objectives are looked at, so a Completed or
                // Failed one stays as it is, and any Index not listed in the switch stays Pending
                // here.
                if (game_parameters.Interval_Counter > 7 && game_pandemic.Removed > 10)
                {
                    for (int i = 0; i < game_objectives.Count; i++)
                    {
                        if (game_objectives[i].State == (int)Objective_State.Pending)
                        {
                            // The Index picks the rule, and Value means something different per
                            // group: a day limit, a per-million ratio, a support or popularity
                            // floor, or a cash floor. Active_Infected.Last() < 1 means the latest
                            // hourly slot has no active cases, which is read as the outbreak being
                            // over.
                            switch (game_objectives[i].Index)
                            {
                                // Objectives 0 to 2 ask for the outbreak to end by day Value. The
                                // deadline is tested first, so an outbreak that ends once
                                // Day_Counter has passed Value still fails.
                                case 0:
                                case 1:
                                case 2:
                                    if (game_parameters.Day_Counter > game_objectives[i].Value)
                                    {
                                        game_objectives[i].State = (int)Objective_State.Failed;
                                    }
                                    else if (game_pandemic.Active_Infected.Last() < 1) 
                                    { 
                                        game_objectives[i].State = (int)Objective_State.Completed;
                                    }
                                    break;

                                // Vaccine goal by day Value. The >= comparison lets any cure stage
                                // numbered at or above Vaccine_Developed complete it.
                                case 3: 
                                case 11: 
                                case 18: 
                                case 25: 
                                case 33: 
                                case 40:
                                    if (game_parameters.Day_Counter > game_objectives[i].Value)
                                    {
                                        game_objectives[i].State = (int)Objective_State.Failed;
                                    }
                                    else if (game_stage.Cure >= (int)Stage_Cure_Type.Vaccine_Developed)
                                    {
                                        game_objectives[i].State = (int)Objective_State.Completed;
                                    }
                                    break;

                                // Same deadline pattern as the vaccine goal, with the higher bar
                                // Cure_Developed.
                                case 4:
                                case 12:
                                case 19: 
                                case 26:
                                case 34: 
                                case 41:
                                    if (game_parameters.Day_Counter > game_objectives[i].Value)
                                    {
                                        game_objectives[i].State = (int)Objective_State.Failed;
                                    }
                                    else if (game_stage.Cure >= (int)Stage_Cure_Type.Cure_Developed)
                                    {
                                        game_objectives[i].State = (int)Objective_State.Completed;
                                    }
                                    break;

                                // Infection ceiling per million, judged only once the outbreak is
                                // over. The long cast keeps Total_Infected * 1000000 from
                                // overflowing int, since 5,000 cases already give 5,000,000,000.
                                // Example: 5,000 cases in 10,000,000 people is 500 per million,
                                // which fails a Value of 400 and completes a Value of 500.
                                case 5:
                                case 13:
                                case 20:
                                case 27:
                                case 35:
                                case 42:
                                    if (game_pandemic.Active_Infected.Last() < 1)
                                    {
                                        if ((long)game_pandemic.Total_Infected * 1000000 / game_country.Population > game_objectives[i].Value)
                                        {
                                            game_objectives[i].State = (int)Objective_State.Failed;
                                        }
                                        else
                                        {
                                            game_objectives[i].State = (int)Objective_State.Completed;
                                        }
                                    }
                                    break;

                                // Death ceiling per million, read from the current hour's Dead
                                // slot and also judged only once the outbreak is over.
                                case 6:
                                case 14:
                                case 21:
                                case 28:
                                case 36:
                                case 43:
                                    if (game_pandemic.Active_Infected.Last() < 1)
                                    {
                                        if (game_pandemic.Dead[game_parameters.Hour_Counter] * 1000000 / game_country.Population > game_objectives[i].Value)
                                        {
                                            game_objectives[i].State = (int)Objective_State.Failed;
                                        }
                                        else
                                        {
                                            game_objectives[i].State = (int)Objective_State.Completed;
                                        }
                                    }
                                    break;

                                // Support floor: the objective fails on any checked tick where the
                                // average ministry support is below Value, and otherwise completes
                                // when the outbreak ends. Example: supports of 80, 70 and 60
                                // average 70, which fails a Value of 75.
                                case 7:
                                case 15: 
                                case 22: 
                                case 29: 
                                case 37: 
                                case 44:
                                    if (game_ministries.Average(m => m.Support) < game_objectives[i].Value)
                                    {
                                        game_objectives[i].State = (int)Objective_State.Failed;
                                    }
                                    else if (game_pandemic.Active_Infected.Last() < 1 && game_objectives[i].State == (int)Objective_State.Pending)
                                    {
                                        game_objectives[i].State = (int)Objective_State.Completed;
                                    }
                                    break;

                                // Vaccination goal per million: it completes as soon as Vaccinated
                                // reaches Value per million and fails only if the outbreak ends
                                // first. Example: 2,500,000 vaccinated out of 10,000,000 gives
                                // 250,000 per million.
                                case 8:
                                case 16:
                                case 23:
                                case 30:
                                case 38:
                                case 45:
                                    if ((long)game_pandemic.Vaccinated * 1000000 / game_country.Population >= game_objectives[i].Value)
                                    {
                                        game_objectives[i].State = (int)Objective_State.Completed;
                                    }
                                    else if (game_pandemic.Active_Infected.Last() < 1)
                                    {
                                        game_objectives[i].State = (int)Objective_State.Failed;
                                    }
                                    break;

                                // Popularity floor, with the same fail-at-once, complete-at-end
                                // shape as the support rule.
                                case 9:
                                case 17:
                                case 24:
                                case 31:
                                case 39:
                                case 46:
                                    if (game_country.Popularity < game_objectives[i].Value)
                                    {
                                        game_objectives[i].State = (int)Objective_State.Failed;
                                    }
                                    else if (game_pandemic.Active_Infected.Last() < 1 && game_objectives[i].State == (int)Objective_State.Pending)
                                    {
                                        game_objectives[i].State = (int)Objective_State.Completed;
                                    }
                                    break;

                                // Completes while no decision with Index 3 exists in
                                // game_decisions, and All is also true for an empty list.
                                // Otherwise it fails when the outbreak ends.
                                case 10:
                                case 32:
                                    if (game_decisions.All(d => d.Index != 3))
                                    {
                                        game_objectives[i].State = (int)Objective_State.Completed;
                                    }
                                    else if (game_pandemic.Active_Infected.Last() < 1)
                                    {
                                        game_objectives[i].State = (int)Objective_State.Failed;
                                    }
                                    break;

                                // Stay solvent: any negative Cash fails these objectives, and
                                // otherwise they complete when the outbreak ends.
                                case 47:
                                case 48:
                                    if (game_country.Cash < 0)
                                    {
                                        game_objectives[i].State = (int)Objective_State.Failed;
                                    }
                                    else if (game_pandemic.Active_Infected.Last() < 1 && game_objectives[i].State == (int)Objective_State.Pending)
                                    {
                                        game_objectives[i].State = (int)Objective_State.Completed;
                                    }
                                    break;

                                // Cash floor of Value, in the same shape as the solvency rule.
                                case 49:
                                case 50:
                                case 51:
                                case 52:
                                case 53:
                                case 54:
                                    if (game_country.Cash < game_objectives[i].Value)
                                    {
                                        game_objectives[i].State = (int)Objective_State.Failed;
                                    }
                                    else if (game_pandemic.Active_Infected.Last() < 1 && game_objectives[i].State == (int)Objective_State.Pending)
                                    {
                                        game_objectives[i].State = (int)Objective_State.Completed;
                                    }
                                    break;
                            }
                        }
                    }

                    // chance_roll_failed is true when a roll from 0 to 99 exceeds Variable_Chance, so at
                    // Variable_Chance 100 it is never true. For example, Variable_Chance 80 gives
                    // 19 winning values out of 100 on each tick.
                    var chance_roll_failed = random.Next(100) > game_parameters.Variable_Chance;
                    // All type 2 objectives fail together when any type 1 objective has failed,
                    // when the outbreak is over, or on a failed chance roll. The roll repeats on
                    // each checked tick, so each tick is another chance to fail them.
                    if (game_objectives.Where(o => o.Type == 1).Any(o => o.State == (int)Objective_State.Failed) || game_pandemic.Active_Infected.Last() < 1 || chance_roll_failed)
                    {
                        foreach (Objective objective in game_objectives.Where(o => o.Type == 2)) 
                        { 
                            objective.State = (int)Objective_State.Failed;
                        }
                    }

                    // The result checks run in rising priority because each later match overwrites
                    // result. So 0 (outbreak over on day 90 or later) beats 1 (a type 0 objective
                    // failed), which beats 2 (failed roll), which beats 3 (opposition at 225).
                    // Example: opposition at 230 and a failed roll in the same tick leave result
                    // 2.
                    if (game_parameters.Vote_Opposition >= 225)
                    {
                        result = 3;
                    }

                    if (chance_roll_failed)
                    {
                        result = 2;
                    }

                    if (game_objectives.Where(o => o.Type == 0).Any(o => o.State == (int)Objective_State.Failed))
                    {
                        result = 1;
                    }

                    // Winning needs both no active cases and a Day_Counter of at least 90. An
                    // outbreak that ends earlier leaves result unchanged here.
                    if (game_pandemic.Active_Infected.Last() < 1 && game_parameters.Day_Counter >= 90)
                    {
                        result = 0;
                    }
                }

                #endregion

                #region Hour Change

                // Every sixth tick is one hour. The alert flags are recomputed each hour, so they
                // clear again once the value recovers past its threshold.
                if (game_parameters.Interval_Counter % 6 == 0)
                {
                    game_alerts[(int)Alert_Type.Popularity].State = game_country.Popularity < 55;
                    game_alerts[(int)Alert_Type.Support].State = game_ministries.Average(m => m.Support) < 75;
                    game_alerts[(int)Alert_Type.Workforce].State = game_country.WorkForce < 75;
                    game_alerts[(int)Alert_Type.Cash].State = game_country.Cash < 500;

                    // Hour_Counter indexes the hourly series, so each hour appends one zero slot
                    // to Active_Infected, Recovered and Dead. Slot Hour_Counter is then the
                    // current hour and Hour_Counter - 1 the previous one. This only lines up if
                    // each list held Hour_Counter entries before the increment.
                    game_parameters.Hour_Counter++;
                    game_pandemic.Active_Infected.Add(0);
                    game_pandemic.Recovered.Add(0);
                    game_pandemic.Dead.Add(0);

                    // Any stage change below sets this flag to false, and it is read after the
                    // branch to flag type 1 events.
                    var infection_stage_unchanged = true;

                    // Patient zero appears on day 2 at tick 6. The current slot is set to one
                    // case, and one person leaves the susceptible pool. The random state's
                    // Infected rises by 5, and its stage is recomputed against an equal share of
                    // the population, Population divided by the number of states.
                    if (game_parameters.Day_Counter == 2 && game_parameters.Interval_Counter == 6)
                    {
                        game_pandemic.Active_Infected[game_parameters.Hour_Counter] = 1;
                        game_pandemic.Total_Infected = (int)game_pandemic.Active_Infected[game_parameters.Hour_Counter];

                        game_pandemic.Susceptible_Population--;
                        var state_index = random.Next(game_country.States.Count);
                        game_country.States[state_index].Infected += 5;
                        game_country.States[state_index].Stage_Infection = Get_Infection_Stage(game_country.States[state_index].Infected, game_country.Population / game_country.States.Count, game_stage.Infection);
                    }
                    else if (game_parameters.Day_Counter > 1)
                    {
                        // On every other hour from day 2 on, a noisy SIR step runs from the
                        // previous hour's active cases. susceptible_population keeps the count
                        // from before this hour's change, so the Susceptible and Active formulas
                        // both use the same S.
                        var susceptible_population = game_pandemic.Susceptible_Population;
                        var previous_vaccinated = game_pandemic.Vaccinated;

                        // Each hour vaccinates a share of the not yet vaccinated population.
                        // Example: Vaccination 10 in a population of 10,000,000 with none
                        // vaccinated gives 10 × 0.000002 × 10,000,000 = 200 people. The next line
                        // keeps Vaccinated from ever going down.
                        game_pandemic.Vaccinated += (int)(game_pandemic.Vaccination * 0.000002 * (game_country.Population - previous_vaccinated));
                        game_pandemic.Vaccinated = previous_vaccinated > game_pandemic.Vaccinated ? previous_vaccinated : game_pandemic.Vaccinated;
                        // Each rate is drawn uniformly from 90% to 110% of its value: NextDouble()
                        // × (1.1r − 0.9r) + 0.9r. With Transmission_Rate =
                        // Hidden_Transmission_Rate / Population, the infection term acts like rate
                        // × I × S / N. Example: Hidden 0.3, Population 1,000,000, 100 active and
                        // 999,000 susceptible give about 30 infections, 27 to 33 after the noise.
                        // The running Vaccinated total is also subtracted, and the result is
                        // floored at 0.
                        game_pandemic.Susceptible_Population -= (random.NextDouble() * (game_pandemic.Transmission_Rate * 1.1 - game_pandemic.Transmission_Rate * 0.9) + game_pandemic.Transmission_Rate * 0.9) * game_pandemic.Active_Infected[game_parameters.Hour_Counter - 1] * susceptible_population + game_pandemic.Vaccinated;
                        if (game_pandemic.Susceptible_Population < 0)
                        {
                            game_pandemic.Susceptible_Population = 0;
                        }
                        // Removed is cumulative and grows each hour by the previous hour's active
                        // cases times a noisy Recovery_Rate. Example: 1,000 active at a rate of
                        // 0.1 add 90 to 110.
                        game_pandemic.Removed += game_pandemic.Active_Infected[game_parameters.Hour_Counter - 1] * (random.NextDouble() * (game_pandemic.Recovery_Rate * 1.1 - game_pandemic.Recovery_Rate * 0.9) + game_pandemic.Recovery_Rate * 0.9);
                        // Dead is recomputed rather than added to: it is a noisy Mortality_Rate
                        // share of all Removed, floored at the previous hour's value so the series
                        // never falls. Recovered is whatever of Removed is not dead, floored the
                        // same way. Example: Removed 500 at a rate of 0.02 gives Dead of 9 to 11.
                        game_pandemic.Dead[game_parameters.Hour_Counter] = game_pandemic.Removed * (random.NextDouble() * (game_pandemic.Mortality_Rate * 1.1 - game_pandemic.Mortality_Rate * 0.9) + game_pandemic.Mortality_Rate * 0.9);
                        if (game_pandemic.Dead[game_parameters.Hour_Counter] < game_pandemic.Dead[game_parameters.Hour_Counter - 1])
                        {
                            game_pandemic.Dead[game_parameters.Hour_Counter] = game_pandemic.Dead[game_parameters.Hour_Counter - 1];
                        }
                        game_pandemic.Recovered[game_parameters.Hour_Counter] = game_pandemic.Removed - game_pandemic.Dead[game_parameters.Hour_Counter];
                        if (game_pandemic.Recovered[game_parameters.Hour_Counter] < game_pandemic.Recovered[game_parameters.Hour_Counter - 1])
                        {
                            game_pandemic.Recovered[game_parameters.Hour_Counter] = game_pandemic.Recovered[game_parameters.Hour_Counter - 1];
                        }
                        // Active cases use fresh random draws, separate from those used for
                        // Susceptible_Population and Removed. The last term takes off Vaccination
                        // / 4, capped at 4 cases per hour, a cap reached once Vaccination is 16 or
                        // more. Negative results are floored at 0.
                        game_pandemic.Active_Infected[game_parameters.Hour_Counter] = game_pandemic.Active_Infected[game_parameters.Hour_Counter - 1] + (random.NextDouble() * (game_pandemic.Transmission_Rate * 1.1 - game_pandemic.Transmission_Rate * 0.9) + game_pandemic.Transmission_Rate * 0.9) * game_pandemic.Active_Infected[game_parameters.Hour_Counter - 1] * susceptible_population - game_pandemic.Active_Infected[game_parameters.Hour_Counter - 1] * (random.NextDouble() * (game_pandemic.Recovery_Rate * 1.1 - game_pandemic.Recovery_Rate * 0.9) + game_pandemic.Recovery_Rate * 0.9) - Math.Min(4, game_pandemic.Vaccination / 4);
                        if (game_pandemic.Active_Infected[game_parameters.Hour_Counter] < 0)
                        {
                            game_pandemic.Active_Infected[game_parameters.Hour_Counter] = 0;
                        }

                        // new_infected counts everyone ever infected: current active cases plus
                        // all removed, each truncated. State totals and Total_Infected move only
                        // when this count rises and still fits within the population, so
                        // Total_Infected never falls here.
                        var new_infected = (int)game_pandemic.Active_Infected[game_parameters.Hour_Counter] + (int)game_pandemic.Removed;
                        if (new_infected > game_pandemic.Total_Infected && new_infected <= game_country.Population)
                        {
                            // new_cases is the gap between the national count and the sum of the
                            // state counts. The states therefore catch up to the national total
                            // rather than each adding a fresh share.
                            var new_cases = new_infected - game_country.States.Sum(s => s.Infected);
                            for (int i = 0; i < game_country.States.Count; i++)
                            {
                                // Each state's weight is Infectivity + 2 × its infection stage −
                                // the Type of its active action, divided by the sum of all
                                // Infectivity values. Example: Infectivity values of 3 and 5 (sum
                                // 8), and the first state at stage 1 with an action of type 2,
                                // give (3 + 2 − 2) / 8 = 3/8, so 30 of 80 new cases. First()
                                // requires every state to have an Active action.
                                game_country.States[i].Infected += new_cases * (game_country.States[i].Infectivity + 2 * game_country.States[i].Stage_Infection - game_country.States[i].Actions.First(a => a.Active == true).Type) / game_country.States.Sum(s => s.Infectivity);
                                game_country.States[i].Stage_Infection = Get_Infection_Stage(game_country.States[i].Infected, game_country.Population / game_country.States.Count, game_stage.Infection);
                            }

                            game_pandemic.Total_Infected = new_infected;
                            // Healthy counts everyone never infected.
                            game_pandemic.Healthy = game_country.Population - game_pandemic.Total_Infected;
                        }

                        var cases_not_rising = true;
                        // cases_not_rising ends up true only if active cases did not rise in any of
                        // the last 5 hours. This reads back to Hour_Counter - 5, which needs at
                        // least five earlier slots.
                        for (int i = 0; i < 5; i++)
                        {
                            if (game_pandemic.Active_Infected[game_parameters.Hour_Counter - i] > game_pandemic.Active_Infected[game_parameters.Hour_Counter - (i + 1)])
                            {
                                cases_not_rising = false;
                                break;
                            }
                        }

                        // The infection stage moves at most one step per hour, because the
                        // branches form an else-if chain. Stages 1 and 2 use fixed counts, while
                        // stages 3 and 4 use the larger of a population ratio and a fixed floor.
                        // Example: with 200,000,000 people, stage 3 needs more than 4,000 total
                        // cases and stage 4 more than 40,000.
                        if (game_stage.Infection == 0 && game_pandemic.Total_Infected > 0)
                        {
                            game_stage.Infection = 1;
                            // Stage_Updates holds the infection-stage messages from position 0
                            // (stage − 1). Later code reads action messages at 6 + Action and cure
                            // messages at 15 + Cure from the same array.
                            game_parameters.Update = Resources.GetStringArray(Resource.Array.Stage_Updates)[game_stage.Infection - 1];
                            infection_stage_unchanged = false;
                        }
                        else if (game_stage.Infection == 1 && game_pandemic.Total_Infected > 199)
                        {
                            game_stage.Infection = 2;
                            game_parameters.Update = Resources.GetStringArray(Resource.Array.Stage_Updates)[game_stage.Infection - 1];
                            infection_stage_unchanged = false;
                        }
                        else if (game_stage.Infection == 2 && game_pandemic.Total_Infected > Math.Max((game_country.Population / 50000), 2500))
                        {
                            game_stage.Infection = 3;
                            game_parameters.Update = Resources.GetStringArray(Resource.Array.Stage_Updates)[game_stage.Infection - 1];
                            infection_stage_unchanged = false;
                        }
                        else if (game_stage.Infection == 3 && game_pandemic.Total_Infected > Math.Max((game_country.Population / 5000), 25000))
                        {
                            game_stage.Infection = 4;
                            game_parameters.Update = Resources.GetStringArray(Resource.Array.Stage_Updates)[game_stage.Infection - 1];
                            infection_stage_unchanged = false;
                        }
                        else if (game_stage.Infection > 2 && game_stage.Infection < (int)Stage_Infection_Type.Flattening && cases_not_rising)
                        {
                            // Flattening needs five hours without a rise. This branch is tested
                            // before the stage 4 to 5 branch, so a stage 4 game with flat cases
                            // goes to Flattening that hour instead of to 5.
                            game_stage.Infection = (int)Stage_Infection_Type.Flattening;
                            game_parameters.Update = Resources.GetStringArray(Resource.Array.Stage_Updates)[game_stage.Infection - 1];
                            infection_stage_unchanged = false;
                        }
                        else if (game_stage.Infection == (int)Stage_Infection_Type.Flattening && game_pandemic.Active_Infected[game_parameters.Hour_Counter] < Math.Max((game_country.Population / 50000), 7500))
                        {
                            // Recovering is judged on current active cases, not totals, below the
                            // larger of Population / 50,000 and 7,500. Entering it locks every
                            // Ministry 4 event.
                            game_stage.Infection = (int)Stage_Infection_Type.Recovering;
                            game_parameters.Update = Resources.GetStringArray(Resource.Array.Stage_Updates)[game_stage.Infection - 1];
                            infection_stage_unchanged = false;

                            foreach (Event item in game_events.Where(e => e.Ministry == 4))
                            {
                                item.State = (int)Event_State.Locked;
                            }
                        }
                        else if (game_stage.Infection == 4 && game_pandemic.Total_Infected > 0.01 * game_country.Population)
                        {
                            // Stage 5 needs more than 1% of the population ever infected. In a
                            // non-custom game it also clears achievement flag 9, which this method
                            // never sets again.
                            if (!isCustom)
                            {
                                game_parameters.Achievement_Tracker[9] = false;
                            }
                            game_stage.Infection = 5;
                            game_parameters.Update = Resources.GetStringArray(Resource.Array.Stage_Updates)[game_stage.Infection - 1];
                            infection_stage_unchanged = false;
                        }
                    }

                    // infection_stage_unchanged is false only when the infection stage changed this hour. In that case
                    // every type 1 event gets Activator[0] set.
                    if (!infection_stage_unchanged) 
                    {
                        foreach (Event _event in game_events.Where(e => e.Type == 1)) 
                        { 
                            _event.Activator[0] = true;
                        }
                    }
                }

                // Reaching tick 60 ends the day. Support below Min_Support lowers Variable_Chance
                // by 2 per point of the gap, using the truncated average. Example: Min_Support 70
                // and an average of 62.7 give 100 − 8 × 2 = 84, so each later objective check
                // fails its roll on 15 of the 100 values. This block never raises Variable_Chance
                // again when support recovers.
                if (game_parameters.Interval_Counter >= 60)
                {
                    if ((int)game_ministries.Average(m => m.Support) < game_country.Min_Support)
                    {
                        game_parameters.Variable_Chance = 100 - ((game_country.Min_Support - (int)game_ministries.Average(m => m.Support)) * 2);
                        Show_Log("Average: " + ((int)game_ministries.Average(m => m.Support)).ToString());
                        Show_Log("Chance: " + game_parameters.Variable_Chance.ToString());
                    }

                    // A Decision_Counter of 0, 1, 3 or 2 (the else) sets change to −5, −1, +1 or 0
                    // before the modifiers below are added.
                    if (game_parameters.Decision_Counter == 0)
                    {
                        change = -5;
                        // No_Decision_Counter counts consecutive days without a decision, and any
                        // day with one resets it.
                        game_parameters.No_Decision_Counter++;
                    }
                    else if (game_parameters.Decision_Counter == 1)
                    {
                        change = -1;
                        game_parameters.No_Decision_Counter = 0;
                    }
                    else if (game_parameters.Decision_Counter == 3)
                    {
                        change = 1;
                        game_parameters.No_Decision_Counter = 0;
                    }
                    else
                    {
                        change = 0;
                        game_parameters.No_Decision_Counter = 0;
                    }

                    // Popularity adds to the daily change: +1 above 90, −1 below 50, −3 below 40
                    // and −5 below 25 in total. Example: a day with no decisions (−5) at
                    // popularity 30 (−3) gives −8 to every ministry.
                    if (game_country.Popularity > 90)
                    {
                        change += 1;
                    }
                    else if (game_country.Popularity < 50) 
                    { 
                        change -= 1;
                        if (game_country.Popularity < 40)
                        {
                            change -= 2;
                            if (game_country.Popularity < 25)
                            {
                                change -= 2;
                            }
                        }
                    }

                    // Before day 90, five votes are split each day. party_votes is the ceiling of
                    // a roll from 0 to Popularity − 1 divided by 15 + 2 × Selection_Difficulty,
                    // capped at 5. Example: popularity 60 at difficulty 1 gives a divisor of 17
                    // and at most ceil(59 / 17) = 4 party votes, so the opposition gains at least
                    // 1. At 5 votes a day at most, the opposition needs at least 45 days to reach
                    // the 225 that sets result 3.
                    if (game_parameters.Day_Counter < 90)
                    {
                        int party_votes = Math.Min(5, (int)(Math.Ceiling((double)random.Next((int)game_country.Popularity) / (15 + game_parameters.Selection_Difficulty * 2))));
                        game_parameters.Vote_Party += party_votes;
                        game_parameters.Vote_Opposition += 5 - party_votes;
                    }

                    // Debt adds one more penalty tier: −1 below 0, −3 below −1,000, or −5 below
                    // −2,000.
                    if (game_country.Cash < -2000)
                    {
                        change -= 5;
                    }
                    else if (game_country.Cash < -1000)
                    {
                        change -= 3;
                    }
                    else if (game_country.Cash < 0)
                    {
                        change -= 1;
                    }

                    // The change hits every ministry equally. Support is then clamped to 1..99, so
                    // it never reaches 0 or 100.
                    foreach (Ministry ministry in game_ministries)
                    {
                        ministry.Support += change;
                        if (ministry.Support > 99)
                        {
                            ministry.Support = 99;
                        }
                        else if (ministry.Support < 1)
                        {
                            ministry.Support = 1;
                        }

                        // Meeting steps from 1 to 2 to 0 across two day ends. A meeting opened
                        // during a day therefore stays open through the whole next day.
                        if (ministry.Meeting == 1)
                        {
                            ministry.Meeting++;
                        }
                        else if (ministry.Meeting == 2)
                        {
                            ministry.Meeting = 0;
                        }

                        // Activity counts the decisions this ministry completed during the day,
                        // and it is cleared at each day end.
                        ministry.Activity = 0;
                    }

                    // Achievement flags change only outside custom games. Flag 0 is cleared on any
                    // day whose Decision_Counter is not 3. Flag 3 is set after three decision-free
                    // days in a row. Flag 2 is set the first time average support drops below 75.
                    if (!isCustom)
                    {
                        if (game_parameters.Decision_Counter != 3)
                        {
                            game_parameters.Achievement_Tracker[0] = false;
                        }
                        if (game_parameters.No_Decision_Counter == 3)
                        {
                            game_parameters.Achievement_Tracker[3] = true;
                        }
                        if (game_ministries.Average(m => m.Support) < 75 && !game_parameters.Achievement_Tracker[2])
                        {
                            game_parameters.Achievement_Tracker[2] = true;
                        }
                    }

                    // Interval_Counter is not reset here. In fast mode the loop condition stops at
                    // this point, because the counter has reached 60.
                    game_parameters.Day_Counter++;
                    game_active = false;
                }

                Show_Log("Game Updated");

                #endregion

                #region Event Generation

                // Tick 17 can turn one Shown event back to Active. random.Next(50) > 50 − 2 ×
                // Variable_Trade can pass only when Variable_Trade is at least 1. Variable_Trade 1
                // needs a roll of 49 (1 in 50), and Variable_Trade 2 needs 47 to 49 (3 in 50).
                if (game_parameters.Interval_Counter == 17 && random.Next(50) > 50 - (game_parameters.Variable_Trade * 2) && game_stage.Infection > 1)
                {
                    var available_events = game_events.Where(e => e.State == (int)Event_State.Shown).ToList();
                    if (available_events.Count() != 0)
                    {
                        var pick = random.Next(available_events.Count());
                        available_events[pick].State = (int)Event_State.Active;
                    }
                }

                // Tick 31 mutation roll. Example: Mutation_Rate 5 at infection stage 3 needs
                // random.Next(150) to be 140 to 149, which is 10 in 150. A hit activates every
                // Ministry 0 event of type 1 at once.
                if (game_parameters.Interval_Counter == 31 && random.Next(150) > 150 - (game_pandemic.Mutation_Rate + game_stage.Infection * 2) && game_stage.Infection < (int)Stage_Infection_Type.Recovering)
                {
                    if (game_events.Count(e => e.Ministry == 0) > 0)
                    {
                        foreach (Event item in game_events.Where(e => e.Ministry == 0 && e.Type == 1))
                        {
                            item.State = (int)Event_State.Active;
                            Show_Log("Mutation Activated: " + item.Index);
                        }
                    }
                }

                // Tick 23 outcome roll: it matches the single value 49 − Selection_Difficulty, so
                // the chance is 1 in 50.
                if (game_parameters.Interval_Counter == 23 && random.Next(50) == 49 - game_parameters.Selection_Difficulty && game_pandemic.Total_Infected > 0)
                {
                    var available_outcomes = game_events.Where(e => e.Type == 1 && e.Activator_Type == 2).ToList();
                    if (available_outcomes.Count() != 0) 
                    {
                        var pick = random.Next(available_outcomes.Count());
                        // Outcomes with Activator_Value 1 are tied to a random state. Title and
                        // Detail are changed on the stored event itself, so each later pick of the
                        // same event adds another state name.
                        if (available_outcomes[pick].Activator_Value == 1)
                        {
                            int count = game_country.States.Count();
                            var item_state = game_country.States[random.Next(count)];
                            available_outcomes[pick].Title += " " + item_state.Name;
                            available_outcomes[pick].Detail = item_state.Name + " " + available_outcomes[pick].Detail;
                        }
                        available_outcomes[pick].State = (int)Event_State.Active;
                    }
                }

                // Tick 37 on difficulty 2 only. random.Next(20) returns 0 to 19, so it can match
                // 20 − Infection only from stage 1 up, each time with a 1 in 20 chance. Stage 0
                // never fires.
                if (game_parameters.Interval_Counter == 37 && game_parameters.Selection_Difficulty == 2 && random.Next(20) == 20 - game_stage.Infection && game_stage.Infection < (int)Stage_Infection_Type.Recovering)
                {
                    var available_events = game_events.Where(e => e.Type == 3).ToList();
                    if (available_events.Count() != 0)
                    {
                        var pick = random.Next(available_events.Count());
                        available_events[pick].State = (int)Event_State.Active;
                    }
                }

                // Every 10 ticks, Queued events are reset to Active first, so the second loop sees
                // them too. An Active event outside Ministries 0 and 10 either counts its Delay
                // down by one, or, at Delay 0, has its Index added to Event_Pool and is marked
                // Queued. An event that is still queued with Delay 0 is therefore added to the
                // pool again each time.
                if (game_parameters.Interval_Counter % 10 == 0)
                {
                    foreach (Event _event in game_events.Where(e => e.State == (int)Event_State.Queued))
                    {
                        _event.State = (int)Event_State.Active;
                    }

                    foreach (Event _event in game_events.Where(e => e.State == (int)Event_State.Active && e.Ministry != 0 && e.Ministry != 10))
                    {
                        if (_event.Delay == 0)
                        {
                            game_parameters.Event_Pool.Add(_event.Index);
                            _event.State = (int)Event_State.Queued;

                            Show_Log("Added To Pool: " + _event.Index);
                        }
                        else
                        {
                            _event.Delay--;
                        }
                    }
                }

                // Every 5 ticks, one random pool entry is drawn and removed. Only events outside
                // Ministry 0 are searched, and First() throws if none has that Index. A Locked
                // draw is dropped. Otherwise each event in its Event_Locker is locked and taken
                // out of the pool, and the draw joins the end of Event_Queue.
                if (game_parameters.Interval_Counter % 5 == 0)
                {
                    if (game_parameters.Event_Pool.Count() != 0)
                    {
                        var pool_index = random.Next(game_parameters.Event_Pool.Count());
                        Show_Log("Selected from Pool: " + game_parameters.Event_Pool[pool_index]);

                        Event drawn_event = game_events.Where(e => e.Ministry != 0).First(p => p.Index == game_parameters.Event_Pool[pool_index]);
                        game_parameters.Event_Pool.RemoveAt(pool_index);

                        if (drawn_event.State != (int)Event_State.Locked)
                        {
                            foreach (var locked_index in drawn_event.Event_Locker)
                            {
                                game_events.Where(e => e.Ministry != 0).First(e => e.Index == locked_index).State = (int)Event_State.Locked;

                                game_parameters.Event_Pool.Remove(locked_index);
                            }

                            game_parameters.Event_Queue.Add(drawn_event.Index);
                            Show_Log("Added to Queue: " + drawn_event.Index);
                        }
                    }

                    Show_Log("Pool Queue: " + To_String(game_parameters.Event_Pool.ToArray()));
                }

                // The queue head is handled every 5 ticks up to tick 50, and not while block_event
                // is true. This runs after the pool draw, so an entry queued this tick can be
                // handled at once if the queue was empty. The head is read here and removed only
                // at the end of the block.
                if (game_parameters.Interval_Counter % 5 == 0 && game_parameters.Interval_Counter < 55)
                {
                    Show_Log("Pre Event Queue: " + To_String(game_parameters.Event_Queue.ToArray()));

                    if (game_parameters.Event_Queue.Count() != 0 && block_event == false)
                    {
                        var index = game_parameters.Event_Queue.First();
                        popped_event = game_events.Where(e => e.Ministry != 0).First(p => p.Index == index);
                        Show_Log("Popped from Queue: " + popped_event.Index);

                        // Ministries 11, 13 and 12 each get their own handling, and every other
                        // ministry takes the last branch.
                        if (popped_event.Ministry == 11) // Supply
                        {
                            // Supply events 519 to 524 stay Active with a fresh Delay, so they
                            // come back. Impact_Type[0] − 8 picks the resource, with type 8 being
                            // Resources[0], and the impact becomes Production + Usage. Example:
                            // Production 40 and Usage −25 give an impact of 15.
                            if (popped_event.Index > 518 && popped_event.Index <= 524)
                            {
                                popped_event.State = (int)Event_State.Active;
                                popped_event.Delay = Check_Delay(popped_event.Initial_Delay);

                                popped_event.Impact_Value[0] = game_country.Resources[popped_event.Impact_Type[0] - 8].Production + game_country.Resources[popped_event.Impact_Type[0] - 8].Usage;

                                var usage_line = "";
                                // The usage line is added only for Impact_Type 8 to 11, which are
                                // resources 0 to 3.
                                if (popped_event.Impact_Type[0] >= 8 && popped_event.Impact_Type[0] <= 11)
                                {
                                    usage_line = System.Environment.NewLine + game_country.Resources[popped_event.Impact_Type[0] - 8].Name + " " + Resources.GetString(Resource.String.notification_event_usage_change) + ": " + Math.Abs(game_country.Resources[popped_event.Impact_Type[0] - 8].Usage);
                                }

                                popped_event.Detail = Resources.GetString(Resource.String.dialog_resource_event_intro) + " " + game_country.Resources[popped_event.Impact_Type[0] - 8].Name + System.Environment.NewLine +
                                                game_country.Resources[popped_event.Impact_Type[0] - 8].Name + " " + Resources.GetString(Resource.String.general_usage) + ": " + game_country.Resources[popped_event.Impact_Type[0] - 8].Production +
                                                usage_line;

                                // A separate Shown copy records the event at this moment, while
                                // the template stays Active. Its Index is game_events.Count + 1,
                                // counted on the list read at the start of the call.
                                Event complete_event = new Event()
                                {
                                    Ministry_Name = popped_event.Ministry_Name,
                                    Title = popped_event.Title,
                                    Detail = popped_event.Detail,
                                    Index = game_events.Count + 1,
                                    TimeStamp = game_parameters.DateTime.ToString("MMM dd, yyy HH:mm"),
                                    DateTime = game_parameters.DateTime,
                                    State = (int)Event_State.Shown
                                };
                                complete_event.Impact_Type.Add(popped_event.Impact_Type[0]);
                                complete_event.Impact_Value.Add(popped_event.Impact_Value[0]);
                                game_realm.Add(complete_event);
                            }
                            else
                            {
                                popped_event.TimeStamp = game_parameters.DateTime.ToString("MMM dd, yyy HH:mm");
                                popped_event.DateTime = game_parameters.DateTime;
                                popped_event.State = (int)Event_State.Shown;
                            }
                        }
                        else if (popped_event.Ministry == 13) // RD
                        {
                            // R&D events 506 to 518 raise a resource's Production. Any other R&D
                            // event changes its Usage, which is kept at −1 or lower.
                            if (popped_event.Index > 505 && popped_event.Index < 519)
                            {
                                game_country.Resources[popped_event.Impact_Type[0] - 8].Production += popped_event.Impact_Value[0];
                            } 
                            else
                            {
                                game_country.Resources[popped_event.Impact_Type[0] - 8].Usage += popped_event.Impact_Value[0];
                                if (game_country.Resources[popped_event.Impact_Type[0] - 8].Usage > -1) { game_country.Resources[popped_event.Impact_Type[0] - 8].Usage = -1; }
                            }

                            // An R&D event whose Stage_Infection is 0 is locked after one use and
                            // logged as a new Shown copy. Production events are logged under the
                            // supply ministry's name. Any other R&D event becomes Shown itself.
                            if (popped_event.Stage_Infection == 0)
                            {
                                popped_event.State = (int)Event_State.Locked;

                                Event complete_event = new Event()
                                {
                                    Ministry_Name = popped_event.Index > 505 && popped_event.Index < 519 ? Resources.GetString(Resource.String.ministry_supply) : popped_event.Ministry_Name,
                                    Title = popped_event.Title,
                                    Detail = popped_event.Detail,
                                    Index = game_events.Count + 1,
                                    TimeStamp = game_parameters.DateTime.ToString("MMM dd, yyy HH:mm"),
                                    DateTime = game_parameters.DateTime,
                                    State = (int)Event_State.Shown
                                };
                                complete_event.Impact_Type.Add(popped_event.Impact_Type[0]);
                                complete_event.Impact_Value.Add(popped_event.Impact_Value[0]);
                                game_realm.Add(complete_event);
                                Show_Log("Event Added: " + complete_event.Title + ", Index: " + complete_event.Index);
                            }
                            else
                            {
                                popped_event.TimeStamp = game_parameters.DateTime.ToString("MMM dd, yyy HH:mm");
                                popped_event.DateTime = game_parameters.DateTime;
                                popped_event.State = (int)Event_State.Shown;
                            }
                        }
                        else if (popped_event.Ministry == 12) // Finances
                        {
                            // Funding events repeat while Funding_Counter is above 0, using up one
                            // count each. The event that finds the counter at 0 locks itself and
                            // reloads the counter with 30.
                            if (game_parameters.Funding_Counter > 0)
                            {
                                --game_parameters.Funding_Counter;
                                popped_event.State = (int)Event_State.Active;
                            }
                            else
                            {
                                game_parameters.Funding_Counter = 30;
                                popped_event.State = (int)Event_State.Locked;
                            }
                            // The amount is a multiple of 5 from a roll between a quarter of
                            // popularity and popularity − 1. Example: popularity 60 rolls 15 to
                            // 59; a roll of 37 gives 37 / 5.0 = 7.4, which rounds to 7, so 35. An
                            // integer divided by 5.0 never ends in .5, so the rounding mode makes
                            // no difference.
                            popped_event.Impact_Value[0] = 5 * (int)Math.Round((random.Next((int)game_country.Popularity / 4, (int)game_country.Popularity)) / 5.0);
                            popped_event.Delay = Check_Delay(popped_event.Initial_Delay);

                            Event complete_event = new Event()
                            {
                                Ministry_Name = popped_event.Ministry_Name,
                                Title = popped_event.Title,
                                Detail = popped_event.Detail,
                                Index = game_events.Count + 1,
                                TimeStamp = game_parameters.DateTime.ToString("MMM dd, yyy HH:mm"),
                                DateTime = game_parameters.DateTime,
                                State = (int)Event_State.Shown
                            };
                            complete_event.Impact_Type.Add(popped_event.Impact_Type[0]);
                            complete_event.Impact_Value.Add(popped_event.Impact_Value[0]);
                            game_realm.Add(complete_event);
                        }
                        else
                        {
                            // Indices above 2000 are the state aid events made at tick 47. Each
                            // counts toward Assist_Counter, and in non-custom games ten of them
                            // set achievement flag 8. The log copy takes the first impact only if
                            // there is one, but it reads Impact_Stat_Type[0] in every case, so
                            // these events need at least one stat impact.
                            if (popped_event.Index > 2000)
                            {
                                game_parameters.Assist_Counter++;
                                if (!isCustom)
                                {
                                    if (game_parameters.Assist_Counter >= 10 && !game_parameters.Achievement_Tracker[8])
                                    {
                                        game_parameters.Achievement_Tracker[8] = true;
                                    }
                                }

                                Event complete_event = new Event()
                                {
                                    Ministry = popped_event.Ministry,
                                    Ministry_Name = popped_event.Ministry_Name,
                                    Title = popped_event.Title,
                                    Detail = popped_event.Detail,
                                    Index = game_events.Count + 1,
                                    TimeStamp = game_parameters.DateTime.ToString("MMM dd, yyy HH:mm"),
                                    DateTime = game_parameters.DateTime,
                                    State = (int)Event_State.Shown
                                };

                                if (popped_event.Impact_Type.Count() > 0)
                                {
                                    complete_event.Impact_Type.Add(popped_event.Impact_Type[0]);
                                    complete_event.Impact_Value.Add(popped_event.Impact_Value[0]);
                                }
                                complete_event.Impact_Stat_Type.Add(popped_event.Impact_Stat_Type[0]);
                                complete_event.Impact_Stat_Value.Add(popped_event.Impact_Stat_Value[0]);

                                game_realm.Add(complete_event);
                            }
                            else
                            {
                                popped_event.TimeStamp = game_parameters.DateTime.ToString("MMM dd, yyy HH:mm");
                                popped_event.DateTime = game_parameters.DateTime;
                                popped_event.State = (int)Event_State.Shown;
                            }
                        }

                        // Impacts are applied from popped_event in every branch, including those
                        // that also made a log copy. The copy is only a record and does not apply
                        // its own impacts here.
                        game_parameters.Event_Counter++;
                        Show_Log("Event State Changed: " + popped_event.Index);

                        // Impact_Value must hold at least as many entries as Impact_Type, paired
                        // by position.
                        for (int i = 0; i < popped_event.Impact_Type.Count; i++)
                        {
                            Show_Log("For Loop: " + popped_event.Impact_Type[i]);

                            switch (popped_event.Impact_Type[i])
                            {
                                // Popularity is capped at 99 but has no floor here.
                                case (int)Impact_Type.Popularity:
                                    game_country.Popularity += popped_event.Impact_Value[i];
                                    if (game_country.Popularity > 99)
                                    {
                                        game_country.Popularity = 99;
                                    }
                                    break;
                                case (int)Impact_Type.Cash:
                                    game_country.Cash += popped_event.Impact_Value[i];
                                    break;
                                case (int)Impact_Type.Income:
                                    game_country.Income += popped_event.Impact_Value[i];
                                    break;
                                case (int)Impact_Type.Workforce:
                                    game_country.WorkForce += popped_event.Impact_Value[i];
                                    if (game_country.WorkForce < 0)
                                    {
                                        game_country.WorkForce = 0;
                                    }
                                    break;
                                // Types 4 to 13 map to game_factors[type − 4], which is ten
                                // factors. A change that reaches 99 or more sets the factor to 99
                                // and marks it Maxed, and one below 0 sets it to 0. In both
                                // clamped cases the detection, transmission and mortality effects
                                // below are skipped. Those effects apply only when the new value
                                // lands from 0 to below 99.
                                case 4:
                                case 5:
                                case 6:
                                case 7:
                                case 8:
                                case 9:
                                case 10:
                                case 11:
                                case 12:
                                case 13:
                                    game_factors[popped_event.Impact_Type[i] - 4].Value += popped_event.Impact_Value[i];
                                    if (game_factors[popped_event.Impact_Type[i] - 4].Value >= 99)
                                    {
                                        game_factors[popped_event.Impact_Type[i] - 4].Value = 99;
                                        game_factors[popped_event.Impact_Type[i] - 4].Maxed = true;
                                    }
                                    else if (game_factors[popped_event.Impact_Type[i] - 4].Value < 0)
                                    {
                                        game_factors[popped_event.Impact_Type[i] - 4].Value = 0;
                                    }
                                    else
                                    {
                                        // factor_multiplier gives the detection, transmission and
                                        // mortality weights [0], [1] and [2] for this pandemic and
                                        // factor. Each effect is weight × value / 1000, and
                                        // recovery uses / 10000.
                                        game_pandemic.Detection_Rate += factor_multiplier[game_parameters.Selection_Pandemic][popped_event.Impact_Type[i] - 4][0] * popped_event.Impact_Value[i] / 1000;
                                        // A negative Detection_Rate is floored at 0, and then the
                                        // factor's Detection and Recovery_Rate are left unchanged.
                                        // Otherwise Recovery_Rate rises by a tenth of the
                                        // detection change.
                                        if (game_pandemic.Detection_Rate < 0)
                                        {
                                            game_pandemic.Detection_Rate = 0;
                                        }
                                        else
                                        {
                                            game_factors[popped_event.Impact_Type[i] - 4].Detection += factor_multiplier[game_parameters.Selection_Pandemic][popped_event.Impact_Type[i] - 4][0] * popped_event.Impact_Value[i] / 1000;
                                            game_pandemic.Recovery_Rate += factor_multiplier[game_parameters.Selection_Pandemic][popped_event.Impact_Type[i] - 4][0] * popped_event.Impact_Value[i] / 10000;
                                        }

                                        // A positive impact lowers Hidden_Transmission_Rate.
                                        // Transmission_Rate, the per-person rate used in the
                                        // hourly step, is refreshed from it only when it stays at
                                        // or above 0.
                                        game_pandemic.Hidden_Transmission_Rate -= factor_multiplier[game_parameters.Selection_Pandemic][popped_event.Impact_Type[i] - 4][1] * popped_event.Impact_Value[i] / 1000;
                                        if (game_pandemic.Hidden_Transmission_Rate < 0)
                                        {
                                            game_pandemic.Hidden_Transmission_Rate = 0;
                                        }
                                        else
                                        {
                                            game_factors[popped_event.Impact_Type[i] - 4].Transmission += factor_multiplier[game_parameters.Selection_Pandemic][popped_event.Impact_Type[i] - 4][1] * popped_event.Impact_Value[i] / 1000;
                                            game_pandemic.Transmission_Rate = game_pandemic.Hidden_Transmission_Rate / game_country.Population;
                                        }

                                        // A positive impact also lowers Mortality_Rate, which is
                                        // floored at 0. Unlike the other two, the factor's
                                        // Mortality is updated before the floor check.
                                        game_factors[popped_event.Impact_Type[i] - 4].Mortality += factor_multiplier[game_parameters.Selection_Pandemic][popped_event.Impact_Type[i] - 4][2] * popped_event.Impact_Value[i] / 1000;
                                        game_pandemic.Mortality_Rate -= factor_multiplier[game_parameters.Selection_Pandemic][popped_event.Impact_Type[i] - 4][2] * popped_event.Impact_Value[i] / 1000;
                                        if (game_pandemic.Mortality_Rate < 0)
                                        {
                                            game_pandemic.Mortality_Rate = 0;
                                        }
                                    }

                                    // Type 5 is factor 1. Its value sets Activator[3] on type 1
                                    // events with Activator_Type 3 whenever their threshold is at
                                    // or above the factor.
                                    if (popped_event.Impact_Type[i] == 5) //Healthcare Change
                                    {
                                        foreach (Event item in game_events.Where(e => e.Type == 1 && e.Activator_Type == 3))
                                        {
                                            if (item.Activator_Value >= game_factors[popped_event.Impact_Type[i] - 4].Value)
                                            {
                                                item.Activator[3] = true;
                                            }
                                            else
                                            {
                                                item.Activator[3] = false;
                                            }
                                        }
                                    }

                                    // For types 7 to 13, the same threshold test runs against
                                    // factor type − 4. The Activator[3] flags of these events
                                    // therefore follow whichever factor changed last.
                                    if (popped_event.Impact_Type[i] >= 7) //Income & Workforce Change
                                    {
                                        foreach (Event item in game_events.Where(e => e.Type == 1 && e.Activator_Type == 3))
                                        {
                                            if (item.Activator_Value >= game_factors[popped_event.Impact_Type[i] - 4].Value)
                                            {
                                                item.Activator[3] = true;
                                            }
                                            else
                                            {
                                                item.Activator[3] = false;
                                            }
                                        }
                                    }

                                    // Only events with Index 22 to 32 also raise a resource's
                                    // Production, Resources[type − 8] for types 8 to 13. This adds
                                    // Impact_Value[0], the first value, whatever position i is.
                                    if (popped_event.Impact_Type[i] >= 8)
                                    {
                                        if (popped_event.Index > 21 && popped_event.Index < 33)
                                        {
                                            game_country.Resources[popped_event.Impact_Type[i] - 8].Production += popped_event.Impact_Value[0];
                                        }
                                    }

                                    // Vaccination can change here only if Impact_Type.Vaccine
                                    // falls inside 4..13, because this check sits in that case. It
                                    // is floored at 0.
                                    if (popped_event.Impact_Type[i] == (int)Impact_Type.Vaccine) // Vaccination
                                    {
                                        game_pandemic.Vaccination += popped_event.Impact_Value[i];
                                        if (game_pandemic.Vaccination < 0)
                                        {
                                            game_pandemic.Vaccination = 0;
                                        }
                                    }
                                    break;
                            }
                        }
                        Show_Log("Event Impact Updated: " + popped_event.Index);

                        // stat_position pairs each stat type with the value at the same position, so both
                        // lists need the same length.
                        int stat_position = 0;
                        // Each stat is clamped to 1..99. Stats 2, 7 and 8 count as Improved when
                        // they hit the floor, all others when they hit the ceiling. Improved is
                        // only ever set to true here.
                        foreach (int stat_index in popped_event.Impact_Stat_Type)
                        {
                            game_country.Stats[stat_index].Value += popped_event.Impact_Stat_Value[stat_position];
                            if (game_country.Stats[stat_index].Value <= 1)
                            {
                                game_country.Stats[stat_index].Value = 1;
                                if (stat_index == 2 || stat_index == 7 || stat_index == 8)
                                {
                                    game_country.Stats[stat_index].Improved = true;
                                }
                            }
                            else if (game_country.Stats[stat_index].Value >= 99)
                            {
                                game_country.Stats[stat_index].Value = 99;
                                if (stat_index != 2 && stat_index != 7 && stat_index != 8)
                                {
                                    game_country.Stats[stat_index].Improved = true;
                                }
                            }

                            switch (stat_index)
                            {
                                case 0: //Economic
                                    // Stage changes are applied as the difference from the stored
                                    // Stage, which is then updated, so a jump of several stages
                                    // shifts decisions several steps at once. Economic: every
                                    // decision's Criteria drops 5 per stage gained and rises 5 per
                                    // stage lost, capped at 95. Example: going from stage 2 to 4
                                    // lowers Criteria by 10.
                                    if (Get_Stage(game_country.Stats[stat_index].Value) != game_country.Stats[stat_index].Stage)
                                    {
                                        foreach (Decision decision in game_decisions)
                                        {
                                            decision.Criteria -= (Get_Stage(game_country.Stats[stat_index].Value) - game_country.Stats[stat_index].Stage) * 5;
                                            if (decision.Criteria > 95)
                                            {
                                                decision.Criteria = 95;
                                            }
                                        }
                                        game_country.Stats[stat_index].Stage = Get_Stage(game_country.Stats[stat_index].Value);
                                    }
                                    break;
                                case 1: //Political
                                    // Political: each Repeat decision's Duration drops one day per
                                    // stage gained, never below 1. Duration feeds 100 / (Duration
                                    // × 12), so a shorter Duration finishes these decisions
                                    // sooner.
                                    if (Get_Stage(game_country.Stats[stat_index].Value) != game_country.Stats[stat_index].Stage)
                                    {
                                        foreach (Decision decision in game_decisions.Where(d => d.Type == (int)Decision_Type.Repeat))
                                        {
                                            decision.Duration -= (Get_Stage(game_country.Stats[stat_index].Value) - game_country.Stats[stat_index].Stage);
                                            if (decision.Duration < 1)
                                            {
                                                decision.Duration = 1;
                                            }
                                        }
                                        game_country.Stats[stat_index].Stage = Get_Stage(game_country.Stats[stat_index].Value);
                                    }
                                    break;
                                case 2: //Social
                                    // Social: each Continuous decision's Requirements[0] falls by
                                    // 5 per stage gained and is kept at −5 or lower.
                                    if (Get_Stage(game_country.Stats[stat_index].Value) != game_country.Stats[stat_index].Stage)
                                    {
                                        foreach (Decision decision in game_decisions.Where(d => d.Type == (int)Decision_Type.Continuous))
                                        {
                                            decision.Requirements[0] -= (Get_Stage(game_country.Stats[stat_index].Value) - game_country.Stats[stat_index].Stage) * 5;
                                            if (decision.Requirements[0] > -5)
                                            {
                                                decision.Requirements[0] = -5;
                                            }
                                        }
                                        game_country.Stats[stat_index].Stage = Get_Stage(game_country.Stats[stat_index].Value);
                                    }
                                    break;
                                case 3: //Scientific
                                    // Scientific sets Activator[3] on activator type 8 events
                                    // whose value is within 1 of the stat. For example, an
                                    // Activator_Value of 50 matches a stat of 49, 50 or 51.
                                    foreach (Event stat_event in game_events.Where(e => e.Type == 1 && e.Activator_Type == 8))
                                    {
                                        if (stat_event.Activator_Value >= game_country.Stats[stat_index].Value - 1 && stat_event.Activator_Value <= game_country.Stats[stat_index].Value + 1)
                                        {
                                            stat_event.Activator[3] = true;
                                        }
                                        else
                                        {
                                            stat_event.Activator[3] = false;
                                        }
                                    }
                                    break;
                                case 4: //Trade
                                    // Trade and Research store stage − 3 as a modifier, so stage 3
                                    // gives 0 and stage 5 gives +2. Variable_Trade drives the tick
                                    // 17 roll, and Variable_Research adds to research progress.
                                    if (Get_Stage(game_country.Stats[stat_index].Value) != game_country.Stats[stat_index].Stage)
                                    {
                                        game_country.Stats[stat_index].Stage = Get_Stage(game_country.Stats[stat_index].Value);
                                        game_parameters.Variable_Trade = Get_Stage(game_country.Stats[stat_index].Value) - 3;
                                    }
                                    break;
                                case 5: //Research
                                    if (Get_Stage(game_country.Stats[stat_index].Value) != game_country.Stats[stat_index].Stage)
                                    {
                                        game_country.Stats[stat_index].Stage = Get_Stage(game_country.Stats[stat_index].Value);
                                        game_parameters.Variable_Research = Get_Stage(game_country.Stats[stat_index].Value) - 3;
                                    }
                                    break;
                                case 6: // Active Cases
                                    // Active Cases flags events whose Activator_Value is at or
                                    // above the stat.
                                    foreach (Event stat_event in game_events.Where(e => e.Type == 1 && e.Activator_Type == 10))
                                    {
                                        if (stat_event.Activator_Value >= game_country.Stats[stat_index].Value)
                                        {
                                            stat_event.Activator[3] = true;
                                        }
                                        else
                                        {
                                            stat_event.Activator[3] = false;
                                        }
                                    }
                                    break;
                                case 7: // Popularity
                                // Stats 7 and 8 both write the same type 14 events' flag. When one
                                // event changes both stats, the stat that comes later in
                                // Impact_Stat_Type decides the flag.
                                case 8: // Opposition
                                    foreach (Event stat_event in game_events.Where(e => e.Type == 1 && e.Activator_Type == 14))
                                    {
                                        if (stat_event.Activator_Value <= game_country.Stats[stat_index].Value)
                                        {
                                            stat_event.Activator[3] = true;
                                        }
                                        else
                                        {
                                            stat_event.Activator[3] = false;
                                        }
                                    }
                                    break;
                            }
                            stat_position++;
                        }
                        Show_Log("Stat Impact Updated: " + popped_event.Index);

                        // A Stage_Trigger with one entry names an action stage, and one with two
                        // entries holds a cure stage at position 1. Both kinds of stage only move
                        // up.
                        if (popped_event.Stage_Trigger.Count() == 1)
                        {
                            if (game_stage.Action < popped_event.Stage_Trigger[0])
                            {
                                game_stage.Action = popped_event.Stage_Trigger[0];
                                if (!isCustom)
                                {
                                    // Reaching action stage 6 clears achievement flag 1 in
                                    // non-custom games.
                                    if (popped_event.Stage_Trigger[0] == 6 && game_parameters.Achievement_Tracker[1])
                                    {
                                        game_parameters.Achievement_Tracker[1] = false;
                                    }
                                }
                                game_parameters.Update = Resources.GetStringArray(Resource.Array.Stage_Updates)[6 + game_stage.Action];

                                foreach (Event item in game_events.Where(e => e.Ministry == 5))
                                {
                                    item.Activator[1] = true;
                                }

                                // Up to stage 6, each state's approval moves from its active
                                // action to Actions[Action]. FindIndex returns −1 when no action
                                // is Active, and that index then fails. Above stage 6, approval
                                // goes to Actions[9 − Action] without clearing the current one, so
                                // stage 7 approves Actions[2] and stage 8 approves Actions[1].
                                if (game_stage.Action <= 6)
                                {
                                    foreach (var state in game_country.States)
                                    {
                                        state.Actions[state.Actions.ToList().FindIndex(a => a.Active == true)].Approval = false;
                                        state.Actions[game_stage.Action].Approval = true;
                                    }
                                }
                                else
                                {
                                    foreach (var state in game_country.States)
                                    {
                                        state.Actions[10 - (game_stage.Action + 1)].Approval = true;
                                    }
                                }
                            }
                        }
                        else if (popped_event.Stage_Trigger.Count() == 2)
                        {
                            // Each new cure stage flags every Ministry 6 event with Activator[2]
                            // and makes resource 3, 4 or 5 available at the test kit, vaccine or
                            // cure stage. Each resource check tests equality, so a jump past a
                            // stage skips that stage's resource.
                            if (game_stage.Cure < popped_event.Stage_Trigger[1])
                            {
                                game_stage.Cure = popped_event.Stage_Trigger[1];
                                game_parameters.Update = Resources.GetStringArray(Resource.Array.Stage_Updates)[15 + game_stage.Cure];

                                foreach (Event item in game_events.Where(e => e.Ministry == 6))
                                {
                                    item.Activator[2] = true;
                                }

                                if (game_stage.Cure == (int)Stage_Cure_Type.TestKit_Developed)
                                {
                                    game_country.Resources[3].State = true;
                                }
                                if (game_stage.Cure == (int)Stage_Cure_Type.Vaccine_Developed)
                                {
                                    game_country.Resources[4].State = true;
                                }
                                if (game_stage.Cure == (int)Stage_Cure_Type.Cure_Developed)
                                {
                                    game_country.Resources[5].State = true;
                                }
                            }
                        }
                        Show_Log("Stage Updated: " + popped_event.Index);

                        // Unlocked events become Inactive unless they are already Shown. Find
                        // returns null for an index that is not in game_events, and the State read
                        // then throws.
                        foreach (var unlocked_index in popped_event.Event_Unlocker)
                        {
                            var event_to_unlock = game_events.Find(e => e.Index == unlocked_index);
                            if (event_to_unlock.State != (int)Event_State.Shown)
                            {
                                event_to_unlock.State = (int)Event_State.Inactive;
                            }
                        }
                        // Removes the head read at the start of this block, which is popped_event.
                        game_parameters.Event_Queue.RemoveAt(0);

                        Show_Log("Post Event Queue: " + To_String(game_parameters.Event_Queue.ToArray()));
                    }
                }

                // Factor and stat alerts are recomputed each hour, like the alerts above. Rule of
                // Law raises an alert on both sides, below 35 or above 75. Stats 2, 7 and 8 raise
                // an alert when high, and the rest when low.
                if (game_parameters.Interval_Counter % 6 == 0)
                {
                    game_alerts[(int)Alert_Type.Awareness].State = game_factors[1].Value <= 25;
                    game_alerts[(int)Alert_Type.Isolation_Beds].State = game_factors[3].Value <= 30;
                    game_alerts[(int)Alert_Type.Masks].State = game_factors[4].Value <= 30;
                    game_alerts[(int)Alert_Type.Medicine].State = game_factors[5].Value <= 30;
                    game_alerts[(int)Alert_Type.Ventilators].State = game_factors[6].Value <= 30;

                    game_alerts[(int)Alert_Type.Unity].State = game_country.Stats[0].Value <= 40;
                    game_alerts[(int)Alert_Type.Competence].State = game_country.Stats[1].Value <= 40;
                    game_alerts[(int)Alert_Type.Corruption].State = game_country.Stats[2].Value >= 65;
                    game_alerts[(int)Alert_Type.Rule_of_Law].State = game_country.Stats[3].Value < 35 || game_country.Stats[3].Value > 75;
                    game_alerts[(int)Alert_Type.Foreign_Relations].State = game_country.Stats[4].Value <= 40;
                    game_alerts[(int)Alert_Type.Research].State = game_country.Stats[5].Value <= 40;
                    game_alerts[(int)Alert_Type.Private_Sector].State = game_country.Stats[6].Value <= 40;
                    game_alerts[(int)Alert_Type.Unemployment].State = game_country.Stats[7].Value >= 70;
                    game_alerts[(int)Alert_Type.Poverty].State = game_country.Stats[8].Value >= 70;
                }

                Show_Log("Event Updated");

                #endregion

                #region Decision Updating

                // Every 5 ticks is 12 steps a day, which is why both progress formulas divide by
                // 12.
                if (game_parameters.Interval_Counter % 5 == 0)
                {
                    foreach (Decision decision in game_decisions.Where(d => d.State == (int)Decision_State.InProgress || d.State == (int)Decision_State.Researching))
                    {
                        // An Instant decision activates its Ministry 7 event when it starts, while
                        // Progress is still 0. Other types activate it on completion below.
                        if (decision.Progress == 0 && decision.Type == (int)Decision_Type.Instant)
                        {
                            game_events.First(e => e.Ministry == 7 && e.Index == decision.Index).State = (int)Event_State.Active;
                        }

                        if (decision.Progress < 100)
                        {
                            if (decision.State == (int)Decision_State.InProgress)
                            {
                                // Example: Duration 3 adds 100 / 36 ≈ 2.78 per step and reaches
                                // 100 after about 36 steps, which is three days.
                                decision.Progress += 100.0 / (decision.Duration * 12);
                            }
                            else if (decision.State == (int)Decision_State.Researching)
                            {
                                // Research progress is random: each step adds a uniform draw from
                                // 0 to Chance + Variable_Research, divided by 12, so about (Chance
                                // + Variable_Research) / 24 on average. Example: Chance 10 at
                                // Variable_Research 0 averages about 0.42 per step, around 240
                                // steps or 20 days.
                                decision.Progress += (random.NextDouble() * (decision.Chance + game_parameters.Variable_Research)) / 12;
                            }
                        }
                        else
                        {
                            // Completion happens on the step after Progress reaches 100, because
                            // the check comes before the addition.
                            var name = game_ministries[decision.Ministry].Full_Name;
                            Show_Log("Decision Complete");

                            decision.Progress = 0;
                            // Continuous decisions switch to Running and pay nothing here. The
                            // other types settle their costs.
                            if (decision.Type == (int)Decision_Type.Continuous)
                            {
                                decision.State = (int)Decision_State.Running;
                            }
                            else
                            {
                                // Requirements[0] comes back as cash only when it is positive and
                                // Requirements[1] is 0. Requirements[1] is taken from Income and
                                // Requirements[3] from WorkForce, which is floored at 0.
                                // Requirements[2] is not used here.
                                game_country.Cash += (decision.Requirements[0] > 0 && decision.Requirements[1] == 0) ? decision.Requirements[0] : 0;
                                game_country.Income -= decision.Requirements[1];
                                game_country.WorkForce -= decision.Requirements[3];
                                if (game_country.WorkForce < 0)
                                {
                                    game_country.WorkForce = 0;
                                }

                                // Repeat decisions go back to Pending for another run. Assist and
                                // Trade decisions lock with Chance reset to 3, the same value tick
                                // 19 resets it to. All other types become Completed.
                                if (decision.Type == (int)Decision_Type.Repeat) { decision.State = (int)Decision_State.Pending; }
                                else if (decision.Type == (int)Decision_Type.Assist || decision.Type == (int)Decision_Type.Trade)
                                {
                                    decision.Chance = 3;
                                    decision.State = (int)Decision_State.Locked;
                                } 
                                else { decision.State = (int)Decision_State.Completed; }

                                if (decision.Type == (int)Decision_Type.Trade)
                                {
                                    game_parameters.Deal_Counter += 1;
                                }
                            }
                            
                            // Each index in UnLockers moves that decision to Pending. An index
                            // with no matching decision makes Find return null, and the assignment
                            // throws.
                            foreach (int unlocker_index in decision.UnLockers)
                            {
                                game_decisions.Find(delegate (Decision d) { return d.Index == unlocker_index; }).State = (int)Decision_State.Pending;
                            }

                            if (decision.Type != (int)Decision_Type.Instant)
                            {
                                game_events.First(e => e.Ministry == 7 && e.Index == decision.Index).State = (int)Event_State.Active;
                            }
                            
                            game_parameters.Update = name + " " + Resources.GetString(Resource.String.notification_decision_complete);

                            // The ministry is found again by Full_Name, so if names repeat, the
                            // first match gets the Activity credit.
                            var current_ministry = game_ministries.First(m => m.Full_Name == name);
                            current_ministry.Activity++;
                        }
                    }
                }

                // Completed decisions count Fail_Current down by one every 10 ticks, six times a
                // day.
                if (game_parameters.Interval_Counter % 10 == 0)
                {
                    foreach (Decision item in game_decisions.Where(d => d.State == (int)Decision_State.Completed))
                    {
                        item.Fail_Current--;
                    }
                }

                // Only ministries 0 to 8 are cleared. Then decisions in state 6 set their
                // ministry's Assist flag and decisions in state 8 set its Trade flag.
                if (game_parameters.Interval_Counter % 10 == 0)
                {
                    for (int i = 0; i < 9; i++)
                    {
                        game_ministries[i].Assist = false;
                        game_ministries[i].Trade = false;
                    }

                    foreach (Decision item in game_decisions.Where(d => d.State == 6))
                    {
                        game_ministries[item.Ministry].Assist = true;
                    }

                    foreach (Decision item in game_decisions.Where(d => d.State == 8))
                    {
                        game_ministries[item.Ministry].Trade = true;
                    }
                }

                // Once a day at tick 19, aid requirements (Decision 2000 and up) count down and
                // are removed at 0. They start at Progress 3, so each lasts three days. ToList()
                // copies the matches, which allows removing from state.Requirements inside the
                // loop.
                if (game_parameters.Interval_Counter == 19)
                {
                    foreach (var state in game_country.States)
                    {
                        foreach (var requirement in state.Requirements.Where(r => r.Decision >= 2000).ToList())
                        {
                            requirement.Progress--;
                            if (requirement.Progress == 0)
                            {
                                state.Requirements.Remove(requirement);
                            }
                        }
                    }

                    // Decisions in state 7 count Chance down once a day. At 0 they lock, Chance
                    // restarts at 3, and a Shown news event records the loss.
                    foreach (Decision item in game_decisions.Where(d => d.State == 7))
                    {
                        item.Chance--;
                        if (item.Chance == 0)
                        {
                            item.Chance = 3;
                            item.State = (int)Decision_State.Locked;
                            if (item.Type == (int)Decision_Type.Trade)
                            {
                                Show_Log("Trade Deal Ignored");

                                // A lost trade deal is recorded with a stat impact of −1 on stat
                                // 4.
                                Event complete_event = new Event()
                                {
                                    Ministry = 10,
                                    Ministry_Name = Resources.GetString(Resource.String.event_ministries_news),
                                    Title = Resources.GetString(Resource.String.dialog_trade_deal_lost_title),
                                    Detail = Resources.GetString(Resource.String.dialog_trade_deal_lost_detail),
                                    Index = game_events.Count + 1,
                                    TimeStamp = game_parameters.DateTime.ToString("MMM dd, yyy HH:mm"),
                                    DateTime = game_parameters.DateTime,
                                    State = (int)Event_State.Shown
                                };
                                complete_event.Impact_Stat_Type.Add(4);
                                complete_event.Impact_Stat_Value.Add(-1);
                                game_realm.Add(complete_event);
                            }
                            else
                            {
                                Show_Log("State Assist Ignored");

                                // A lost state request records −1 on impact type 4 and on stat 0.
                                // It adds one more −1 by ministry: stat 3 for Ministry 1, impact
                                // type 6 for Ministry 2, and stat 1 for Ministry 8.
                                Event complete_event = new Event()
                                {
                                    Ministry = 10,
                                    Ministry_Name = Resources.GetString(Resource.String.event_ministries_news),
                                    Title = Resources.GetString(Resource.String.dialog_supply_request_lost_title),
                                    Detail = Resources.GetString(Resource.String.dialog_supply_request_lost_detail),
                                    Index = game_events.Count + 1,
                                    TimeStamp = game_parameters.DateTime.ToString("MMM dd, yyy HH:mm"),
                                    DateTime = game_parameters.DateTime,
                                    State = (int)Event_State.Shown
                                };
                                complete_event.Impact_Type.Add(4);
                                complete_event.Impact_Value.Add(-1);
                                if (item.Ministry == 1)
                                {
                                    complete_event.Impact_Stat_Type.Add(3);
                                    complete_event.Impact_Stat_Value.Add(-1); 
                                }
                                else if (item.Ministry == 2)
                                {
                                    complete_event.Impact_Type.Add(6);
                                    complete_event.Impact_Value.Add(-1);
                                }
                                else if (item.Ministry == 8)
                                {
                                    complete_event.Impact_Stat_Type.Add(1);
                                    complete_event.Impact_Stat_Value.Add(-1);
                                }
                                complete_event.Impact_Stat_Type.Add(0);
                                complete_event.Impact_Stat_Value.Add(-1);
                                game_realm.Add(complete_event);
                            }
                        }
                    }
                }

                // After day 2, tick 29 may offer a trade deal when random.Next(100) > 94 −
                // (Infection + Selection_Difficulty). Example: stage 3 at difficulty 1 needs 91 to
                // 99, which is 9 in 100. A random locked critical Ministry 4 decision then becomes
                // Pending.
                if (game_parameters.Interval_Counter == 29 && game_parameters.Day_Counter > 2 && random.Next(100) > (94 - (game_stage.Infection + game_parameters.Selection_Difficulty)))
                {
                    Show_Log("Trade Deal Activated");

                    var available_decisions = game_decisions.Where(d => d.Ministry == 4 && d.State == (int)Decision_State.Locked && d.Critical == (int)DecisionValue.True).ToList();
                    if (available_decisions.Count() != 0)
                    {
                        // The count repeats the query above, so it equals
                        // available_decisions.Count and pick stays in range.
                        int pick = random.Next(game_decisions.Where(d => d.Ministry == 4 && d.State == (int)Decision_State.Locked && d.Critical == (int)DecisionValue.True).Count());
                        available_decisions[pick].State = (int)Decision_State.Pending;
                        game_parameters.Update = Resources.GetString(Resource.String.notification_new_trade_deal);
                    }
                }

                // Tick 47 assist request, for infection stages from 2 up to below Recovering. The
                // roll weight is 3 at Flattening and twice the stage otherwise, plus the
                // difficulty. Example: stage 3 at difficulty 1 needs random.Next(25) above 18,
                // which is 6 in 25.
                if (game_parameters.Interval_Counter == 47 &&
                    random.Next(25) > (25 - ((game_stage.Infection == (int)Stage_Infection_Type.Flattening ? 3 : game_stage.Infection * 2) + game_parameters.Selection_Difficulty)) &&
                    game_stage.Infection < (int)Stage_Infection_Type.Recovering && game_stage.Infection > 1)
                {
                    Show_Log("Assist Requested");

                    var state = game_country.States[random.Next(game_country.States.Count)];
                    // Before cure stage 3, the last requirement type is left out. req_index then
                    // indexes the eligible decisions sorted by Requirements[2], so at least that
                    // many must exist.
                    var req_index = random.Next(state_req_type.Length - (game_stage.Cure < 3 ? 1 : 0));
                    // The decision and the requirement type share req_index, so position k in the
                    // Requirements[2] order is paired with state_req_type[k].
                    var decision = game_decisions.Where(d => d.Ministry != 4 && d.State == (int)Decision_State.Locked && d.Title_Type == 1).OrderBy(d => d.Requirements[2]).ToList()[req_index];

                    // The template event is found by position Index − 1. This needs game_events
                    // ordered so that the event with Index n sits at position n − 1.
                    var template_event = game_events[decision.Index - 1];

                    // The aid event, the aid decision and the state requirement all get the same
                    // number, game_events.Count + 2000, which links them. The number is above 2000
                    // whenever game_events is not empty. When popped, the event then takes the
                    // assist branch unless its ministry is 11, 12 or 13. The tick 19 countdown
                    // picks the requirement out by its Decision being 2000 or more. The event also
                    // copies the template's State.
                    Event aid_event = new Event()
                    {
                        Title = template_event.Title + " " + state.Name,
                        Detail = template_event.Detail + " " + state.Name,
                        Index = game_events.Count + 2000,
                        Ministry = template_event.Ministry,
                        Ministry_Name = template_event.Ministry_Name,
                        State = template_event.State
                    };

                    // The template's four impact lists are copied item by item into the new
                    // event's own lists.
                    foreach (var x in template_event.Impact_Type) { aid_event.Impact_Type.Add(x); }
                    foreach (var x in template_event.Impact_Value) { aid_event.Impact_Value.Add(x); }
                    foreach (var x in template_event.Impact_Stat_Type) { aid_event.Impact_Stat_Type.Add(x); }
                    foreach (var x in template_event.Impact_Stat_Value) { aid_event.Impact_Stat_Value.Add(x); }

                    game_realm.Add(aid_event);

                    Decision aid_decision = new Decision()
                    {
                        Title = state.Name + " " + decision.Title,
                        Detail = state.Name + " " + decision.Detail,
                        Ministry = decision.Ministry,
                        Index = game_events.Count + 2000,
                        State = (int)Decision_State.Pending,
                        Critical = decision.Critical,
                        Criteria = decision.Criteria,
                        Type = decision.Type,
                        Chance = decision.Chance,
                        Duration = decision.Duration,
                        Impact = decision.Impact,
                        Fail_Timer = decision.Fail_Timer 
                    };

                    // The first four Requirements are copied, so the template decision needs at
                    // least four.
                    for (int i = 0; i < 4; i++) { aid_decision.Requirements.Add(decision.Requirements[i]); }

                    game_realm.Add(aid_decision);

                    game_parameters.Update = Resources.GetString(Resource.String.notification_new_state_decision);

                    // The state keeps this requirement until the tick 19 countdown removes it.
                    state.Requirements.Add(new State_Requirement()
                    {
                        Type = state_req_type[req_index],
                        Decision = game_events.Count + 2000,
                        Ministry = decision.Ministry,
                        Progress = 3
                    });
                }

                Show_Log("Decision Updated. Counter: " + game_parameters.Interval_Counter);

                #endregion
            } while (fast == true && game_parameters.Interval_Counter < 60); //Loop
        }
    }
}
