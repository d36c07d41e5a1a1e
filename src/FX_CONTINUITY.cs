/*
 * Drives a sprite through a timed sequence of states, each lasting a set number of physics ticks.
 * In each state it eases the object's local position, local scale and world rotation toward that
 * state's target, and blends the sprite colour linearly toward that state's colour. FixedUpdate
 * calls tick one or more times, and tick advances the timer and state. Once the state index passes
 * the last timer entry, the sequence either restarts (cyclic) or ends by optionally updating saved
 * counters in PlayerPrefs and destroying the object or its parent. The colour blend relies on c2,
 * the colour captured when a state begins, which Awake2 sets for the first state.
 */
using UnityEngine;

public class FX_CONTINUITY : MonoBehaviour {

      /// <summary>
      /// Ticks spent in the current state; tick compares it against list_of_state_timer[state]
      /// before incrementing it.
      /// </summary>
      public int timer;
      /// <summary>
      /// Index into every list_of_ array; a list shorter than this index leaves that property
      /// untouched in the current state.
      /// </summary>
      public int state;
      /// <summary>
      /// Duration in ticks of each state; its length sets how many states run before the sequence
      /// restarts or ends.
      /// </summary>
      public int[] list_of_state_timer;
      public Vector3[] list_of_positions;
      /// <summary>
      /// Per-state smoothing weight: each tick moves 1/(speed+1) of the remaining distance. It
      /// needs an entry for every index list_of_positions covers, and the same pairing holds for
      /// the scale and rotation speed arrays.
      /// </summary>
      public float[] list_of_positions_SPEED;
      public Vector3[] list_of_scales;
      public float[] list_of_scales_SPEED;
      public Vector3[] list_of_rotations;
      public float[] list_of_rotations_SPEED;
      public Color[] list_of_colors;
      public bool cyclic;
      /// <summary>
      /// The default -1 is never reached because state only counts up from 0, so deactivation
      /// happens only when a state number is set here.
      /// </summary>
      public int deactivate_on_state = -1;
      /// <summary>
      /// Number of tick calls per FixedUpdate; 0 or less freezes the sequence.
      /// </summary>
      public int tick_per_fixedupdate = 1;
      SpriteRenderer sr;
      /// <summary>
      /// c is scratch for the colour being written; c2 is the colour at the start of the current
      /// state and is the fixed origin of its linear blend.
      /// </summary>
      Color c;
      Color c2;

      public bool dont_destroy = false;
      public bool destroy_parent = false;

      /// <summary>
      /// When set, each tick multiplies the current state's position speed by 0.98, so the step
      /// fraction grows over time. The change is written into the array and persists across cyclic
      /// restarts.
      /// </summary>
      public bool moving_faster_and_faster;

      private void Awake()
      {
            Awake2();
      }

      /// <summary>
      /// Public so the cyclic restart can recapture colours: c2 becomes the current sprite colour,
      /// which is the start colour of state 0. Leaves sr unchanged when there is no SpriteRenderer.
      /// </summary>
      public void Awake2()
      {
            if (this.GetComponent<SpriteRenderer>() != null)
            {
                  sr = this.GetComponent<SpriteRenderer>();
                  c = sr.color;
                  c2 = sr.color;
            }
      }

      int i;
      void FixedUpdate()
      {
            for (i = 0; i < tick_per_fixedupdate; i++)
            {
                  tick();
            }
      }

      public void tick()
      {
            if(list_of_state_timer.Length > state)
            {
                  // A state ends on the tick after its timer reaches the duration. For duration 3,
                  // state 0 applies at timers 0, 1 and 2. A later state applies once on the
                  // switching tick and twice more after it, so it also gets three applications.
                  if(list_of_state_timer[state] == timer)
                  {
                        timer = 0;
                        state++;
                        if(state == deactivate_on_state)
                        {
                              // Skips this tick's updates; timer stays 0 and state keeps its new
                              // value, so re-enabling resumes from there.
                              this.enabled = false; return;
                        }
                        else
                        {
                              // Captures the colour the previous state ended on as the origin of
                              // the new state's blend.
                              if(sr!=null)
                                    c2 = sr.color;
                        }
                  }
                  timer++;

                  if (list_of_colors.Length > state)
                  {
                        c = sr.color;
                        // Adds (target - start)/duration per channel to the live colour, so over
                        // duration ticks the colour moves linearly from c2 to the target. Example:
                        // c2.a 1, target a 0, duration 10 lowers alpha by 0.1 per tick.
                        c.r += (-c2.r + list_of_colors[state].r) * 1/(float)list_of_state_timer[state];
                        c.g += (-c2.g + list_of_colors[state].g) * 1 / (float)list_of_state_timer[state];
                        c.b += (-c2.b + list_of_colors[state].b) * 1 / (float)list_of_state_timer[state];
                        c.a += (-c2.a + list_of_colors[state].a) * 1 / (float)list_of_state_timer[state];

                        sr.color = c;
                  }

                  if (list_of_positions.Length > state)
                  {
                    if (moving_faster_and_faster)
                    {
                      list_of_positions_SPEED[state] = list_of_positions_SPEED[state] * 0.98f;
                    }
                    // Weighted average of current and target. With speed 4, current x 0 and target
                    // x 10, x becomes 2 and then 3.6, approaching the target without landing on it
                    // exactly.
                    transform.localPosition = (transform.localPosition * list_of_positions_SPEED[state] + list_of_positions[state]) / (list_of_positions_SPEED[state] + 1);
                  }
                  if (list_of_scales.Length > state)
                  {
                        transform.localScale = (transform.localScale* list_of_scales_SPEED[state] + list_of_scales[state]) / (list_of_scales_SPEED[state] + 1);
                  }
                  if (list_of_rotations.Length > state)
                  {
                        // Euler z reads back in 0..360. Above 180, 359.99 is added to the target z
                        // so the blend heads toward the nearby wrap point instead of back through
                        // 180. Example: z 350, target 0, speed 1 gives (350 + 359.99)/2 = 354.995.
                        if(transform.eulerAngles.z > 180)
                        {
                              transform.eulerAngles = (transform.eulerAngles * list_of_rotations_SPEED[state] + list_of_rotations[state] + ALL.newVector3(0, 0, 359.99f)) / (list_of_rotations_SPEED[state] + 1);
                        }
                        else
                        {
                              transform.eulerAngles = (transform.eulerAngles * list_of_rotations_SPEED[state] + list_of_rotations[state]) / (list_of_rotations_SPEED[state] + 1);
                        }
                  }
            }
            else
            {
                  // Past the last state: restart from state 0 with colours recaptured, so the
                  // first state blends from the colour the last one ended on.
                  if (cyclic)
                  {
                        state = 0;
                        timer = 0;
                        Awake2();

                        return;
                  }
                  // With dont_destroy set nothing happens here, and every later tick lands in this
                  // branch again, leaving the object at its final values.
                  if (!dont_destroy)
                  {
                        // Only for effects whose parent name contains FX_A_COLLECTABLES, and only
                        // while some object tagged collectable exists.
                        if ((GameObject.FindGameObjectWithTag("collectable") != null)&&(this.transform.parent != null)&&(this.transform.parent.name.Contains("FX_A_COLLECTABLES")))
                        {   
                              // Each branch increments the same PlayerPrefs counter, keyed by
                              // COLLECTABLES plus the name of the sprite on game_screen/STREDNE.
                              // The sprite on icon only decides whether any increment happens. A
                              // missing key reads as 0, so the first increment stores 1.
                              if(GameObject.Find("icon").GetComponent<SpriteRenderer>().sprite == ALL.SLOTS_LINK.collectable_beach)
                              {
                                    PlayerPrefs.SetInt("COLLECTABLES " + GameObject.Find("game_screen").transform.Find("STREDNE").GetComponent<SpriteRenderer>().sprite.name, PlayerPrefs.GetInt("COLLECTABLES " + GameObject.Find("game_screen").transform.Find("STREDNE").GetComponent<SpriteRenderer>().sprite.name) + 1);
                              }
                              else if (GameObject.Find("icon").GetComponent<SpriteRenderer>().sprite == ALL.SLOTS_LINK.collectable_timewarp)
                              {
                                    PlayerPrefs.SetInt("COLLECTABLES " + GameObject.Find("game_screen").transform.Find("STREDNE").GetComponent<SpriteRenderer>().sprite.name, PlayerPrefs.GetInt("COLLECTABLES " + GameObject.Find("game_screen").transform.Find("STREDNE").GetComponent<SpriteRenderer>().sprite.name) + 1);
                              }
                              else if (GameObject.Find("icon").GetComponent<SpriteRenderer>().sprite == ALL.SLOTS_LINK.collectable_egypt)
                              {
                                    PlayerPrefs.SetInt("COLLECTABLES " + GameObject.Find("game_screen").transform.Find("STREDNE").GetComponent<SpriteRenderer>().sprite.name, PlayerPrefs.GetInt("COLLECTABLES " + GameObject.Find("game_screen").transform.Find("STREDNE").GetComponent<SpriteRenderer>().sprite.name) + 1);
                              }
                              else if(GameObject.Find("icon").GetComponent<SpriteRenderer>().sprite == ALL.SLOTS_LINK.collectable_jungle)
                              {
                                    PlayerPrefs.SetInt("COLLECTABLES " + GameObject.Find("game_screen").transform.Find("STREDNE").GetComponent<SpriteRenderer>().sprite.name, PlayerPrefs.GetInt("COLLECTABLES " + GameObject.Find("game_screen").transform.Find("STREDNE").GetComponent<SpriteRenderer>().sprite.name) + 1);
                              }
                              else if (GameObject.Find("icon").GetComponent<SpriteRenderer>().sprite == ALL.SLOTS_LINK.collectable_oasis)
                              {
                                    PlayerPrefs.SetInt("COLLECTABLES " + GameObject.Find("game_screen").transform.Find("STREDNE").GetComponent<SpriteRenderer>().sprite.name, PlayerPrefs.GetInt("COLLECTABLES " + GameObject.Find("game_screen").transform.Find("STREDNE").GetComponent<SpriteRenderer>().sprite.name) + 1);
                              }
                              else if (GameObject.Find("icon").GetComponent<SpriteRenderer>().sprite == ALL.SLOTS_LINK.collectable_ocean)
                              {
                                    PlayerPrefs.SetInt("COLLECTABLES " + GameObject.Find("game_screen").transform.Find("STREDNE").GetComponent<SpriteRenderer>().sprite.name, PlayerPrefs.GetInt("COLLECTABLES " + GameObject.Find("game_screen").transform.Find("STREDNE").GetComponent<SpriteRenderer>().sprite.name) + 1);
                              }
                              else if (GameObject.Find("icon").GetComponent<SpriteRenderer>().sprite == ALL.SLOTS_LINK.collectable_soccer)
                              {
                                    PlayerPrefs.SetInt("COLLECTABLES " + GameObject.Find("game_screen").transform.Find("STREDNE").GetComponent<SpriteRenderer>().sprite.name, PlayerPrefs.GetInt("COLLECTABLES " + GameObject.Find("game_screen").transform.Find("STREDNE").GetComponent<SpriteRenderer>().sprite.name) + 1);
                              }
                              else if (GameObject.Find("icon").GetComponent<SpriteRenderer>().sprite == ALL.SLOTS_LINK.collectable_sushi)
                              {
                                    PlayerPrefs.SetInt("COLLECTABLES " + GameObject.Find("game_screen").transform.Find("STREDNE").GetComponent<SpriteRenderer>().sprite.name, PlayerPrefs.GetInt("COLLECTABLES " + GameObject.Find("game_screen").transform.Find("STREDNE").GetComponent<SpriteRenderer>().sprite.name) + 1);
                              }
                              else if (GameObject.Find("icon").GetComponent<SpriteRenderer>().sprite == ALL.SLOTS_LINK.collectable_hockey)
                              {
                                    PlayerPrefs.SetInt("COLLECTABLES " + GameObject.Find("game_screen").transform.Find("STREDNE").GetComponent<SpriteRenderer>().sprite.name, PlayerPrefs.GetInt("COLLECTABLES " + GameObject.Find("game_screen").transform.Find("STREDNE").GetComponent<SpriteRenderer>().sprite.name) + 1);
                              }
                              // Runs whether or not any icon sprite matched.
                              SLOTS.refresh_action_bonuses();
                        }
                        if (this.name.Contains("FX_A_Star"))
                        {
                              // Adds one per finished effect whose name contains FX_A_Star.
                              PlayerPrefs.SetInt("spin_counter", PlayerPrefs.GetInt("spin_counter") + 1);
                              ALL.SLOTS_LINK.refresh_experience();
                        }
                        // DestroyImmediate removes the object within this tick. The parent form
                        // requires the object to have a parent.
                        if (destroy_parent)
                        {
                              GameObject.DestroyImmediate(this.gameObject.transform.parent.gameObject);
                        }
                        else
                        {
                              GameObject.DestroyImmediate(this.gameObject);
                        }
                  }
            }
      }

}
