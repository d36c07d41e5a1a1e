/*
 * Fades every SpriteRenderer and TextMesh under this object in or out over a fixed number of
 * physics steps. It can disable child Buttons during a fade-in and destroy the object after a
 * fade-out. Awake records each renderer with its colour at that moment, and those colours are the
 * alpha ceiling for fading in and the colours restored before fading out. A fade starts when a
 * public start flag is set; tick_check, run at the start of each FixedUpdate, turns the flag into
 * a step counter. FixedUpdate then changes alpha by 0.2 per step until the counter runs out.
 */
using UnityEngine;

public class FX_FADE_IN_OUT_ALL : MonoBehaviour {

      Color c;
      //FADE_IN
      public bool FADE_IN_everything_inside_start;
      public bool FADE_IN_turn_on_Button;      
      /// <summary>
      /// Steps left in the current fade-in; while nonzero, a fade-out cannot start.
      /// </summary>
      int FADE_IN_everything_inside = 0;
            //FADE_IN_max
      int FADE_IN_everything_inside_max = 7;
      //FADE_OUT
      public bool FADE_OUT_everything_inside_start;
      int FADE_OUT_everything_inside = 0;
            //FADE_OUT_max
      int FADE_OUT_everything_inside_max = 7;
      /// <summary>
      /// When set, the object is destroyed in the step where the fade-out counter reaches 0.
      /// </summary>
      public bool FADE_OUT_also_destroy_object;

      //IN_FADE_list
      System.Collections.Generic.List<SpriteRenderer> special_object_sprites;
      /// <summary>
      /// Parallel to special_object_sprites: index i holds the colour that renderer had when
      /// set_all_objects_with_color_inside last ran; the TextMesh pair below works the same way.
      /// </summary>
      System.Collections.Generic.List<Color> special_object_sprites_colors;
      System.Collections.Generic.List<TextMesh> special_object_textmeshes;
      System.Collections.Generic.List<Color> special_object_textmeshes_colors;


      private void Awake()
      {
            set_all_objects_with_color_inside();
            // Running tick_check here lets a fade-in flagged in the inspector zero the alpha
            // before the first frame is drawn.
            tick_check();

            // Buttons stay disabled until FixedUpdate finishes a fade-in with this flag set.
            if (FADE_IN_turn_on_Button)
            {
                  foreach (Button g in this.GetComponentsInChildren<Button>())
                  {
                        g.enabled = false;
                  }
            }
      }

      /// <summary>
      /// Public so the stored colours can be taken again after the children change.
      /// GetComponentsInChildren includes this object's own components and by default skips
      /// inactive children.
      /// </summary>
      public void set_all_objects_with_color_inside()
      {
            special_object_sprites = new System.Collections.Generic.List<SpriteRenderer>();
            special_object_sprites_colors = new System.Collections.Generic.List<Color>();
            foreach (SpriteRenderer g in this.GetComponentsInChildren<SpriteRenderer>())
            {
                  special_object_sprites.Add(g);
                  special_object_sprites_colors.Add(g.color);
            }
            special_object_textmeshes = new System.Collections.Generic.List<TextMesh>();
            special_object_textmeshes_colors = new System.Collections.Generic.List<Color>();
            foreach (TextMesh g in this.GetComponentsInChildren<TextMesh>())
            {
                  special_object_textmeshes.Add(g);
                  special_object_textmeshes_colors.Add(g.color);
            }
      }

      private void tick_check()
      {
            //C_fade_in
            if (FADE_IN_everything_inside_start && FADE_OUT_everything_inside == 0)
            {
                  FADE_IN_everything_inside_start = false;
                  FADE_OUT_everything_inside = 0;
                  FADE_IN_everything_inside = FADE_IN_everything_inside_max;

                  // Keeps each colour's RGB and sets only alpha to 0.
                  for (int i = 0; i < special_object_sprites.Count; i++)
                  {
                        ALL.pom_color = special_object_sprites[i].color;
                        ALL.pom_color.a = 0;
                        special_object_sprites[i].color = ALL.pom_color;
                  }
                  for (int i = 0; i < special_object_textmeshes.Count; i++)
                  {
                        ALL.pom_color = special_object_textmeshes[i].color;
                        ALL.pom_color.a = 0;
                        special_object_textmeshes[i].color = ALL.pom_color;
                  }
            }
            //D_fade_out_start
            if (FADE_OUT_everything_inside_start && FADE_IN_everything_inside == 0)
            {
                  FADE_OUT_everything_inside_start = false;
                  FADE_IN_everything_inside = 0;
                  FADE_OUT_everything_inside = FADE_OUT_everything_inside_max;
                  if(FADE_IN_everything_inside == 0 && FADE_IN_turn_on_Button)
                  {
                        foreach (Button g in this.GetComponentsInChildren<Button>())
                        {
                              g.enabled = false;
                        }
                  }
                  // Restores the stored colours, so a fade-out always starts from the recorded
                  // alpha, whatever the current alpha is.
                  for (int i = 0; i < special_object_sprites.Count; i++)
                  {
                        special_object_sprites[i].color = special_object_sprites_colors[i];
                  }
                  for (int i = 0; i < special_object_textmeshes.Count; i++)
                  {
                        special_object_textmeshes[i].color = special_object_textmeshes_colors[i];
                  }
            }
      }

      private void FixedUpdate()
      {
            tick_check();
            //FADE_IN.............................................FADE_IN
            if (FADE_IN_everything_inside > 0)
            {
                  FADE_IN_everything_inside--;
                  for (int i = 0; i < special_object_sprites.Count; i++)
                  {
                        // Alpha rises only while below the stored value, but in steps of 0.2, so
                        // it can end above it: a stored 0.5 goes 0.2, 0.4, 0.6.
                        if(special_object_sprites[i].color.a < special_object_sprites_colors[i].a)
                        {
                              c = special_object_sprites[i].color;
                              c.a += 0.2f;
                              special_object_sprites[i].color = c;
                        }
                  }
                  for (int i = 0; i < special_object_textmeshes.Count; i++)
                  {
                        if (special_object_textmeshes[i].color.a < special_object_textmeshes_colors[i].a)
                        {
                              c = special_object_textmeshes[i].color;
                              c.a += 0.2f;
                              special_object_textmeshes[i].color = c;
                        }
                  }
                  // Buttons come back on the same step the fade-in counter reaches 0.
                  if (FADE_IN_everything_inside == 0 && FADE_IN_turn_on_Button)
                  {
                        foreach(Button g in this.GetComponentsInChildren<Button>())
                        {
                              g.enabled = true;
                        }
                  }
            }
            //FADE_OUT...........................................FADE_OUT
            if (FADE_OUT_everything_inside > 0)
            {
                  FADE_OUT_everything_inside--;
                  for (int i = 0; i < special_object_sprites.Count; i++)
                  {
                        // Lowers alpha only while it is positive, so renderers already at 0 are
                        // left alone.
                        if (special_object_sprites[i].color.a > 0)
                        {
                              c = special_object_sprites[i].color;
                              c.a -= 0.2f;
                              special_object_sprites[i].color = c;
                        }
                  }
                  for (int i = 0; i < special_object_textmeshes.Count; i++)
                  {
                        if (special_object_textmeshes[i].color.a > 0)
                        {
                              c = special_object_textmeshes[i].color;
                              c.a -= 0.2f;
                              special_object_textmeshes[i].color = c;
                        }
                  }
                  //destroy_obj
                  if(FADE_OUT_everything_inside == 0 && FADE_OUT_also_destroy_object)
                  {
                        // Destroy takes effect at the end of the current frame, not immediately.
                        Destroy(this.gameObject);
                  }
            }
      }


}
