/*
 * Picks dilemmas for a game turn. GenerateRandomDilemma draws entries from the random dilemma pool
 * until one passes its own conditions and can be bound to one or two contacts from PlayerData
 * (actors, directors or studios). It then makes a final chance roll that can swap the result for
 * an empty Dilemma. GenerateGatheringDilemma instead walks the gathering pool once, in the order
 * Formulas.RandomizedOrderInts returns, and binds the first fitting dilemma to the single target
 * it is given, or returns null when none fits. Both read DataManager.dataContainer,
 * PlayerData.instance and TestManager.instance, so these must be set up before either is called.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Linq;
using System;

namespace AT2
{
    public class DilemmaGenerator : MonoBehaviour
    {
        /// <summary>
        /// Returns the object made by DataFinder.CopyDilemma with its targets filled in, or a fresh
        /// empty Dilemma when the loop gives up or the final chance roll fails, so it does not
        /// return null. Each attempt is independent: a failed binding throws the result away and
        /// draws again from the whole pool, so the same dilemma may be tried many times.
        /// </summary>
        public static Dilemma GenerateRandomDilemma()
        {
            Dilemma generated = new Dilemma();
            bool done = false;

            // deadSwitch counts attempts so that a pool where nothing can ever pass does not hang
            // the game; after 10000 attempts the loop stops and the result stays an empty Dilemma.
            int deadSwitch = 0;
            // Serves as the retry cap for every target search below; it is set to 50 once a
            // dilemma passes its conditions.
            int target1DeadswitchCount = 0;
            while (!done)
            {
                deadSwitch++;
                if (deadSwitch == 10000)
                {
                    Debug.Log("While loop error in Dilemma Generation");
                    break;
                }

                // Draws with replacement: Random.Range with int arguments excludes the upper
                // bound, so any index from 0 to Count - 1 can come up. The pool must not be empty,
                // since the draw then yields index 0.
                int dilemma = UnityEngine.Random.Range(0, DataManager.dataContainer.dilemmasRandom.Count);
                Dilemma testDilemma = DataManager.dataContainer.dilemmasRandom[dilemma];

                // Only the dilemma's general conditions are checked here, with no target; a
                // failure just leads to another draw.
                if (Conditions.CheckAllConditions(testDilemma.conditions))
                {
                    // The targets below are written to the object CopyDilemma returns for the
                    // drawn dilemma's id.
                    generated = DataFinder.CopyDilemma(testDilemma.id, "random");

                    target1DeadswitchCount = 50;
                    bool target1Found = false;
                    // Each branch below ends in break, so this loop runs once for a known target
                    // type. For any type other than none, actor, director or studio it makes 50
                    // empty passes and leaves target1Found false, which throws the attempt away.
                    for (int i = 0; i < target1DeadswitchCount; i++)
                    {
                        if (generated.target1Type == "none")
                        {
                            target1Found = true;
                            break;
                        }
                        //ACTOR
                        if (generated.target1Type == "actor")
                        {
                            // With no actor contacts the search ends unfound. Otherwise up to 50
                            // random contacts are drawn, repeats possible, and the first whose
                            // away field is empty and who passes conditions1 for that id becomes
                            // target 1.
                            if (PlayerData.instance.contactsActors.Count > 0)
                            {
                                for (int i2 = 0; i2 < target1DeadswitchCount; i2++)
                                {
                                    int id = PlayerData.instance.contactsActors[UnityEngine.Random.Range(0, PlayerData.instance.contactsActors.Count)];
                                    if(PlayerData.instance.actors[id].away == "" && Conditions.CheckAllConditions(generated.conditions1, id))
                                    {
                                        generated.target1Index = id;
                                        target1Found = true;
                                        break;
                                    }
                                }
                                // Leaves the outer loop whether or not the inner search succeeded,
                                // so a miss is not retried here but by a new draw of the dilemma.
                                break;
                            }
                            else
                            {
                                break;
                            }
                        }
                        //DIRECTOR
                        if (generated.target1Type == "director")
                        {
                            // Same search as for actors, over director contacts and without the
                            // away check.
                            if (PlayerData.instance.contactsDirectors.Count > 0)
                            {
                                for (int i2 = 0; i2 < target1DeadswitchCount; i2++)
                                {
                                    int id = PlayerData.instance.contactsDirectors[UnityEngine.Random.Range(0, PlayerData.instance.contactsDirectors.Count)];
                                    if (Conditions.CheckAllConditions(generated.conditions1, id))
                                    {
                                        generated.target1Index = id;
                                        target1Found = true;
                                        break;
                                    }
                                }
                                break;
                            }
                            else
                            {
                                break;
                            }
                        }
                        //STUDIO
                        if (generated.target1Type == "studio")
                        {
                            // Same search over studio contacts, also without an away check.
                            if (PlayerData.instance.contactsStudios.Count > 0)
                            {
                                for (int i2 = 0; i2 < target1DeadswitchCount; i2++)
                                {
                                    int id = PlayerData.instance.contactsStudios[UnityEngine.Random.Range(0, PlayerData.instance.contactsStudios.Count)];
                                    if (Conditions.CheckAllConditions(generated.conditions1, id))
                                    {
                                        generated.target1Index = id;
                                        target1Found = true;
                                        break;
                                    }
                                }
                                break;
                            }
                            else
                            {
                                break;
                            }
                        }
                    }
                    // Target 2 is resolved only after target 1, because the same type copies
                    // target1Index and the other types must avoid it.
                    bool target2Found = false;
                    for (int i = 0; i < target1DeadswitchCount; i++)
                    {
                        if (generated.target2Type == "none")
                        {
                            target2Found = true;
                            break;
                        }
                        // Copies target1Index as it stands, even when target 1 had type none and
                        // so was never set here.
                        if (generated.target2Type == "same")
                        {
                            generated.target2Index = generated.target1Index;
                            target2Found = true;
                            break;
                        }
                        //ACTOR
                        if (generated.target2Type == "actor")
                        {
                            if (PlayerData.instance.contactsActors.Count > 0)
                            {
                                for (int i2 = 0; i2 < target1DeadswitchCount; i2++)
                                {
                                    int id = PlayerData.instance.contactsActors[UnityEngine.Random.Range(0, PlayerData.instance.contactsActors.Count)];
                                    // Besides the away and conditions2 checks, a contact already
                                    // chosen as target 1 is rejected when both targets share a
                                    // type. For example, with two actor targets and target1Index
                                    // 7, drawing id 7 again is skipped and the next of the 50
                                    // draws is tried.
                                    if (PlayerData.instance.actors[id].away == "" && Conditions.CheckAllConditions(generated.conditions2, id) && (generated.target1Type != generated.target2Type || generated.target1Index != id))
                                    {
                                        generated.target2Index = id;
                                        target2Found = true;
                                        break;
                                    }
                                }
                                break;
                            }
                            else
                            {
                                break;
                            }
                        }
                        //DIRECTOR
                        if (generated.target2Type == "director")
                        {
                            if (PlayerData.instance.contactsDirectors.Count > 0)
                            {
                                for (int i2 = 0; i2 < target1DeadswitchCount; i2++)
                                {
                                    int id = PlayerData.instance.contactsDirectors[UnityEngine.Random.Range(0, PlayerData.instance.contactsDirectors.Count)];
                                    // Same distinctness rule as for actors.
                                    if (Conditions.CheckAllConditions(generated.conditions2, id) && (generated.target1Type != generated.target2Type || generated.target1Index != id) )
                                    {
                                        generated.target2Index = id;
                                        target2Found = true;
                                        break;
                                    }
                                }
                                break;
                            }
                            else
                            {
                                break;
                            }
                        }
                        //STUDIO
                        if (generated.target2Type == "studio")
                        {
                            if (PlayerData.instance.contactsStudios.Count > 0)
                            {
                                for (int i2 = 0; i2 < target1DeadswitchCount; i2++)
                                {
                                    int id = PlayerData.instance.contactsStudios[UnityEngine.Random.Range(0, PlayerData.instance.contactsStudios.Count)];
                                    if (Conditions.CheckAllConditions(generated.conditions2, id) && (generated.target1Type != generated.target2Type || generated.target1Index != id))
                                    {
                                        generated.target2Index = id;
                                        target2Found = true;
                                        break;
                                    }
                                }
                                break;
                            }
                            else
                            {
                                break;
                            }
                        }
                    }
                    // Both targets must bind. On failure the partly filled result is replaced by
                    // an empty Dilemma, so stopping at the attempt cap returns the empty one.
                    done = target1Found && target2Found;
                    
                    if (!done)
                    {
                        generated = new Dilemma();
                    }
                }
                
            }

           

            // The chance roll is skipped only when dilemma testing is on together with testing or
            // cheats mode; otherwise it runs, even on an empty result.
            if ((!TestManager.instance.testing && !TestManager.instance.cheats) || !TestManager.instance.dilemmaTesting)
            {
                // Random.Range(0, 100) yields 0 to 99, and the dilemma survives when the roll is
                // at most chances. With chances 30, rolls 0 to 30 keep it, 31 of 100 values. A
                // chances of 99 or more always keeps it, and 0 keeps it only on a roll of 0.
                if (UnityEngine.Random.Range(0, 100) > generated.chances)
                {
                    generated = new Dilemma();
                }
            }
            Debug.Log(generated.id);
            TestManager.instance.NextTurnDebugText("Selected R Dilemma : " + generated.id);
            return generated;
        }

        /// <summary>
        /// Takes the gathering target's type and index and returns the first fitting gathering
        /// dilemma bound to that index. It returns null when none fits, so callers must check for
        /// null, unlike with GenerateRandomDilemma. Each pool entry is tried at most once per call.
        /// </summary>
        public static Dilemma GenerateGatheringDilemma(string type, int index)
        {
            Dilemma generated = new Dilemma();
            bool done = false;

            List<int> randomize = new List<int>();

            for (int i = 0; i < DataManager.dataContainer.dilemmasGatherings.Count; i++)
            {
                randomize.Add(i);
            }

            // The pool is visited in the order this returns, and the first dilemma that passes
            // every check wins, so this order decides among several fitting ones.
            List<int> randomized = Formulas.RandomizedOrderInts(randomize);

            for (int i = 0; i < randomized.Count; i++)
            {
                Dilemma testDilemma = DataManager.dataContainer.dilemmasGatherings[randomized[i]];
                Debug.Log("Trying " + testDilemma.id);
                // Only dilemmas whose first target type matches the given type, and whose second
                // target is none or same, can use the single target a gathering supplies.
                if (testDilemma.target1Type == type && (testDilemma.target2Type == "same" || testDilemma.target2Type == "none" ))
                {
                    // Unlike the random path, this roll uses Random.Range(0, 99), values 0 to 98,
                    // and passes when below chances; with chances 50 that is 50 of 99 values. A
                    // dilemma that fails the roll is skipped for this call, but the rest are still
                    // tried.
                    int random = UnityEngine.Random.Range(0, 99);
                    // && binds tighter than ||, so testing or cheats together with dilemmaTesting
                    // bypasses the roll.
                    if ((TestManager.instance.testing || TestManager.instance.cheats) && TestManager.instance.dilemmaTesting || random < testDilemma.chances)
                    {
                        
                        // The general conditions are checked with -1 as the target, and
                        // conditions1 with the given index.
                        if (Conditions.CheckAllConditions(testDilemma.conditions, -1) && Conditions.CheckAllConditions(testDilemma.conditions1, index))
                        {
                            generated = DataFinder.CopyDilemma(testDilemma.id, "gathering");
                            generated.target1Type = type;
                            generated.target1Index = index;
                            // Both target indexes get the given index, which covers the same and
                            // none second-target cases alike.
                            generated.target2Index = index;
                            Debug.Log("Selected " + generated.id);
                            done = true;
                            break;
                        }
                        else Debug.Log("Did not pass conditions.");
                    }
                }
            }

            if(done) return generated;
            Debug.LogWarning("Could not find any dilemma."); return null;
        }

    }
}
