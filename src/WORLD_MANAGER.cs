/*
 * Tracks the player's element counts and draws the island worlds from strings saved in
 * PlayerPrefs. Each world has 13 slots under keys of the form player_world_{world}_index_{slot},
 * each holding a comma-separated record: field 1 lists element letters, field 3 is scanned for
 * bonus backgrounds and field 4 picks a sprite index. Slots 0-5 are inner pieces, 6-11 are outer
 * pieces nested under them, and 12 is a special centre object. refresh_player_elements turns those
 * records into per-element capacities, which the crafted-elements panel and add_element_to_player
 * compare with the owned counts kept under player_ELEMENTS{n}. set_world_look draws one slot for
 * the three world-drawing methods, and FixedUpdate rocks or levels the island.
 */
using UnityEngine;
using System.Collections.Generic;

public class WORLD_MANAGER : MonoBehaviour {

	/// <summary>
	/// Capacity per element, in the order N, D, F, L, T, S. refresh_player_elements rebuilds it as
	/// twice the number of times each letter appears across the saved worlds.
	/// </summary>
	public List<int> elements;                                                  // zoznam elementov pouzitych na hracovom ostrove
	/// <summary>
	/// Copy of the owned count for each element, read from player_ELEMENTS0-5 at the end of
	/// refresh_player_elements.
	/// </summary>
	public List<int> elements_unused;                                           // zoznam stlpcov kolko je hracovich elementov
	/// <summary>
	/// Element letters found in the current world's first six slots, plus any bonus letters added
	/// for them.
	/// </summary>
	public string elements_in_only;                                             // string kolko mozes pouzit elementov na ostrove
	/// <summary>
	/// Indexed by field 4 of a record in inner slots 0-5; set_world_look also uses entry 0 for
	/// empty slots and entry 32 for asteroids.
	/// </summary>
	public Sprite[] grafika_in;                                                 // zoznam grafik todky v hraci
	public Sprite[] grafika_out;                                                // zoznam grafik otocky v hraci
	public Sprite[] grafika_mid_shop_only;                                      // zoznam grafik, ktore su len v obchode, a su vediet na pozadi items
	/// <summary>
	/// Prefabs indexed by field 4 of the slot-12 record; one is instantiated as the bg_13_special
	/// child.
	/// </summary>
	public GameObject[] grafika_special;                                        // speciálny kúsok v strede, ktorý má svoje vlastnosti
	public float[] grafika_mid_shop_only_scale;
	/// <summary>
	/// Extra Z offset per special prefab, added to the base depth of 4 when the prefab is placed.
	/// </summary>
	public float[] grafika_mid_shop_posuv_Z;
	/// <summary>
	/// When true, FixedUpdate rocks the object around Z; when false, it eases the rotation back to
	/// level.
	/// </summary>
	public bool pohupovanie;
	/// <summary>
	/// Phase of the rocking motion. It grows by 0.005 on each fixed step while pohupovanie is set.
	/// </summary>
	float pohup_uhol;
	public GameObject WORLD_FX_PREFAB;

	/// <summary>
	/// Element indices 0-5 sorted by owned count, highest first, rebuilt on every panel update.
	/// </summary>
	List<int> poradie_i;                                                        // poradie priority Itemov
	/// <summary>
	/// Holds the owned count last read by add_element_to_player.
	/// </summary>
	public static int pom_int3;                                                 // cache
	string missions_elements_in_use;                                            // elements in use for mission assesment
	int pom_int;
	GameObject _obj;
	public string prev_obj;
	public static int CURRENT_WORLD = 0;                                        // 0-3 hracove 4 random ostrov, nie upgrade, ten je implicitne v hracovi_ostrove, kazdy ostrov ma svoj indexx, je to its pozicia v hierarchii

	void Start () {
		// Both lists need exactly six entries before any refresh, because the refresh methods
		// write to them by index 0-5 instead of adding.
		elements = new List<int>();
		elements.Add(0);
		elements.Add(0);
		elements.Add(0);
		elements.Add(0);
		elements.Add(0);
		elements.Add(0);
		elements_unused = new List<int>();
		elements_unused.Add(0);
		elements_unused.Add(0);
		elements_unused.Add(0);
		elements_unused.Add(0);
		elements_unused.Add(0);
		elements_unused.Add(0);

		// PlayerPrefs.GetInt returns 0 when the key is missing, so a fresh save starts on world 0.
		CURRENT_WORLD = PlayerPrefs.GetInt("player_CURRENT_WORLD");
		refresh_current_world_visual();

		// These three upgrade values are overwritten with 7 on every Start.
		PlayerPrefs.SetInt("player_energy_upgrades_0",7);
		PlayerPrefs.SetInt("player_energy_upgrades_1",7);
		PlayerPrefs.SetInt("player_energy_upgrades_2",7);
	}



	/*
	 * update_modelu
	 * aktualizacia modelu CRAFTED ELEMENTS VO WORLD, teda tieni vlastnictva elementov
	 */
	public void visual_update_CRAFTED_ELEMENTS_INFO(string object_name, float posuvny_nasobok)
	{
		// Capacities must be current before the panel is drawn, because every slot below reads
		// elements.
		refresh_player_elements();

		// Clears all six panel slots first so that slots left unused by this pass stay hidden and
		// blank.
		for (int g = 1; g <= 6; g++)
		{
			GameObject.Find(object_name).transform.Find("elementy_" + g).GetComponent<SpriteRenderer>().enabled = false;
			GameObject.Find(object_name).transform.Find("elementy_" + g).transform.Find("txt").GetComponent<TextMesh>().text = string.Empty;
		}
		GameObject.Find(object_name).transform.Find("bg").GetComponent<SpriteRenderer>().enabled = true;
		GameObject.Find(object_name).transform.Find("txt").GetComponent<MeshRenderer>().enabled = true;
		
		int b = 1;
		float offset_pos_x = 0;
		float multipy;
		int pocet_aktivnych_elementov = 0;
		for(int i=1;i<=6;i++)
		{
			if(elements[i-1] != 0)
				pocet_aktivnych_elementov++;
		}
		// With all six elements shown, the spacing factor is reduced from 2.0 to 1.8 so the row
		// stays more compact.
		if(pocet_aktivnych_elementov == 6)
			multipy = 1.8f;
		else
			multipy = 2.0f;

		// Selection sort by owned count: each pass picks the highest count not yet taken. The
		// strict comparison keeps the lower index on ties, so counts 3,5,5,0,1,0 give the order
		// 1,2,0,4,3,5.
		poradie_i = new List<int>();
		for(int q = 0 ; q < 6 ; q++ )
		{
			// The search starts at -1 so that an element with a count of 0 can still be picked.
			ALL.pom_int = -1;
			for(int w = 0 ; w < 6 ; w++ )
			{
				if(PlayerPrefs.GetInt("player_ELEMENTS"+w) > ALL.pom_int && !poradie_i.Contains(w))
				{
					ALL.pom_int = PlayerPrefs.GetInt("player_ELEMENTS"+w);
					ALL.pom_int2 = w;
				}
			}
			poradie_i.Add(ALL.pom_int2);
		}

		for(int i=0 ; i < 6 ; i++)
		{
			// The +1 / -1 pairs turn the zero-based sorted index into a one-based element number
			// and back.
			int element_index = poradie_i[i]+1;

			// Only elements present in the world take a panel slot; b counts the slots filled so
			// far, so shown elements pack to the left without gaps.
			if(elements[element_index-1] != 0)	// ak je element pouzity v svete
			{
				// Clamps the stored owned count down to the current capacity, so a count above a
				// shrunken capacity is lowered permanently.
				if(PlayerPrefs.GetInt("player_ELEMENTS"+(element_index-1)) > elements[element_index-1])
				{
					PlayerPrefs.SetInt("player_ELEMENTS"+(element_index-1),elements[element_index-1]);
				}
				GameObject.Find(object_name).transform.Find("elementy_"+b).GetComponent<SpriteRenderer>().enabled = true;
				GameObject.Find(object_name).transform.Find("elementy_"+b).GetComponent<SpriteRenderer>().sprite = Camera.main.GetComponent<GameEngine>().shop_item_elements_list[element_index-1];
				GameObject.Find(object_name).transform.Find("elementy_"+b).transform.Find("txt").GetComponent<TextMesh>().text = string.Empty + PlayerPrefs.GetInt("player_ELEMENTS"+(element_index-1)) + "/" + elements[(element_index-1)];
				// An element with nothing owned uses its second sprite, stored six entries later
				// in the same list.
				if(PlayerPrefs.GetInt("player_ELEMENTS"+(element_index-1)) == 0)
				{
					GameObject.Find(object_name).transform.Find("elementy_"+b).GetComponent<SpriteRenderer>().sprite = Camera.main.GetComponent<GameEngine>().shop_item_elements_list[element_index-1 + 6];
				}

				GameObject.Find(object_name).transform.Find("elementy_"+b).transform.Find("txt").GetComponent<TextMesh>().color = ALL.element_text_colors[element_index-1];
				// Earlier slots are drawn larger: b=1 gives 1.479*1.5*0.8 = 1.7748, and b=6 gives
				// 1.479*0.8 = 1.1832.
				GameObject.Find(object_name).transform.Find("elementy_"+b).transform.localScale = Vector3.one * 1.479f * (1 + ((float)6 - b) / 10f) * 0.8f;

				if(b > 1)
				{
					// The X offset adds the width of the previous slot times posuvny_nasobok. For
					// example, a width of 1.0 with 1.12 and multipy 2 places slot 2 at -4.1 + 2.24
					// = -1.86.
					offset_pos_x += GameObject.Find(object_name).transform.Find("elementy_"+(b-1)).GetComponent<Renderer>().bounds.size.x * posuvny_nasobok;
				}
				GameObject.Find(object_name).transform.Find("elementy_"+b).transform.localPosition = ALL.newVector3(-4.1f + offset_pos_x * multipy, -0.068f,-0.02f);

				b++;
			}
		}
	}



    // serialize player owned elements for mission use
    public string get_elements_player_owns_in_string()
    {
        // Builds the string in the shared ALL.pom_string and reads from elements as last
        // refreshed, so it lists only elements whose capacity was non-zero at the last refresh.
        ALL.pom_string = string.Empty;
        for(int g = 0 ; g < elements.Count ; g++)
        {
            if(elements[g] != 0)
            {
                ALL.pom_string += GameEngine.premen_index_na_element(g);
            }
        }
        return ALL.pom_string;
    }



	// PODLA INDEXU ELEMENTU (NAPR. NA MISIACHE) UMELO PRIDA DANY ELEMENT AK JE MOZNE
	public bool add_element_to_player(int index)					// TRUE SA BUDE VYVOLAVAT ANIMACIA VOLANIA FUNKCIE
	{
		// Raises the stored owned count by one only while it stays within the capacity from the
		// last refresh. With capacity 4 and 3 owned it stores 4 and returns true; with 4 owned it
		// changes nothing and returns false.
		pom_int3 = PlayerPrefs.GetInt("player_ELEMENTS"+index);
		if(pom_int3 + 1 <= elements[index])
		{
			PlayerPrefs.SetInt("player_ELEMENTS"+index, pom_int3 + 1);
			return true;
		}
		return false;
	}



	/*
	 * updatuje zmietka graficku vseobecnizasobnika upgradov ktory sa nachadza vo WORLD
	 */
	public void visual_update_STORED_UPGRADES_INFO()
	{
		// Writes the three stored upgrade counts player_UPGRADES_0-2 into the text objects
		// upgrade_1_txt to upgrade_3_txt.
		for(int i = 0 ; i < 3 ; i++)
		{
			GameObject.Find("upgrade_"+(i+1)+"_txt").GetComponent<TextMesh>().text = string.Empty + PlayerPrefs.GetInt("player_UPGRADES_"+i);
		}
	}




	/*
	 * RETURNS CORRECT SPRITE BY STRING TYPE
	 */
	public Sprite get_graphic_by_index(string type, int index)
	{
		// Any type other than "in", "out" or "mid" prints a message and returns null, so callers
		// must handle a null sprite.
		if(type == "in")
			return grafika_in[index];
		if(type == "out")
			return grafika_out[index];
		if(type == "mid")
			return grafika_mid_shop_only[index];

		print("problem not recogniyed positioning of item 9(in-out-middle)");
		return null;
	}




	/*
	 * AKTUALNY ZOZNAM ELEMENTOV MA DANE VO VSETKYCH HLAVNYCH SVETOCH, 0-3
	 */
	public void refresh_player_elements()
	{
		string pom_string = string.Empty;
		// Bonus letters from field 3 are counted only when the saved game phase is 6 or higher.
		int world_fazua = PlayerPrefs.GetInt("Faza hry");
		string memory = string.Empty;
		int _cw;
		// Visits the current world first (at i = -1), then worlds 0-4, skipping the current one so
		// it is not counted twice.
		for(int i = -1;i < 5;i++)
		{
			if(i == CURRENT_WORLD)
			   continue;
			
			if(i == -1)		
				_cw = CURRENT_WORLD;		// BRAT CURRENT WORLD AKO PRVY, TO KVOLI KONTROLE
			else					
				_cw = i;
			// Each world has 13 slots, including the special slot 12.
			for(int j = 0 ; j < 13 ; j++)
			{
				// Slots whose record mentions Asteroid add no elements.
				if(!PlayerPrefs.GetString("player_world_"+_cw+"_index_"+j).Contains("Asteroid"))						// kontrola, asteroidy bigy ignorovane, + inak to ide cez +
				{
					
					if(PlayerPrefs.GetString("player_world_"+_cw+"_index_"+j) != string.Empty)							// ignoruj prazdne
					{
						// Field 1 of the record holds element letters; each letter later counts
						// once toward that element.
						pom_string += PlayerPrefs.GetString("player_world_"+_cw+"_index_"+j).Split( new char[]{','} )[1];	// VEZMI ELEMENT
						
						if(world_fazua >= 6)						// CHECK ZLEPSICH ELEMENTOV
						{
							memory = PlayerPrefs.GetString("player_world_"+_cw+"_index_"+j).Split( new char[]{','} )[3];	// VEZMI POSTAVENIE A FORMU ELEMENTU
							// A letter from N, D, F, L, T or S that directly follows L, M or H is
							// appended as an extra element. For example, a field "xLN" adds N,
							// because N at position 2 follows L.
							for(int c = 1 ; c < memory.Length ; c++ ) // ak je reaktor bonusovy tak pozri na neho i co je v jeho pozadi
							{
								if(memory[c] == 'N' || memory[c] == 'D' || memory[c] == 'F' || memory[c] == 'L' || memory[c] == 'T' || memory[c] == 'S') // ak su nasleddovne pozadia
								{
									if(memory[c - 1] == 'L' || memory[c - 1] == 'M' || memory[c - 1] == 'H')				// najprv predtym bolo v pozadi pozadie
									{
										pom_string = pom_string + string.Empty + memory[c];		// II.b teda ak je pozadie, pripocitaj mu element s akym to je
									}
								}
							}
						}
					}
				}
				// When the current world's sixth slot has been read, the string holds only that
				// world's slots 0-5, and that snapshot is kept for missions.
				if(j == 5 && i == -1)		// CELKOVY OBSAH lebo som v currentu
				{
					elements_in_only = pom_string;	// specializovany zoznam pre mission
				}
			}
		}

		// Each letter occurrence is worth a capacity of two. For example, a string "NNF" gives N =
		// 4, F = 2 and 0 for the rest.
		elements[0] = count('N',pom_string)*2;
		elements[1] = count('D',pom_string)*2;
		elements[2] = count('F',pom_string)*2;
		elements[3] = count('L',pom_string)*2;
		elements[4] = count('T',pom_string)*2;
		elements[5] = count('S',pom_string)*2;

		// Loads owned counts after capacities so that _print can show both side by side.
		for(int i=0;i<6;i++)
		{
			elements_unused[i] = PlayerPrefs.GetInt("player_ELEMENTS"+i);
		}
	}


    // POCET znakov v retazci
    public int count(char c, string text)
    {
        // Uses the pom_int field as the counter, so any earlier value in it is overwritten.
        pom_int = 0;
        for (int i = 0; i < text.Length; i++ )
        {
            if(text[i] == c)
            {
                pom_int++;
            }
        }
        return pom_int;
    }



    /*
	 * RETURNS INDEX OF PLAYERS ELEMENT BY STRING
	 */
    public static int get_element_index(string c)
    {
        // The order matches the elements list and the counting order in refresh_player_elements.
        // Anything other than one of these single letters, including a longer string, returns -1.
        if (c == "N")
            return 0;
        if (c == "D")
            return 1;
        if (c == "F")
            return 2;
        if (c == "L")
            return 3;
        if (c == "T")
            return 4;
        if (c == "S")
            return 5;

        return -1;

    }




	public void _print()
	{
		for(int i=0;i<6;i++)
		{
			print("hrac ma element ["+i+"] = " + elements[i] + "     unused => " + elements_unused[i]);
		}
	}




	void FixedUpdate()
	{
		if(pohupovanie)
		{
			// Rotating by sin(phase)/50 degrees each step gives a back-and-forth rock. The phase
			// moves 0.005 per step, so one full swing takes about 1257 fixed steps.
			pohup_uhol += 0.005f;
			transform.Rotate(ALL.newVector3(0,0,Mathf.Sin(pohup_uhol)/50));
		}
		else
		{
			// Each step moves the rotation 1/15 of the way toward level. When Z is above 180 it
			// eases toward 359.99 instead of 0, so the object does not swing back through 180 to
			// reach zero.
			if(transform.eulerAngles.magnitude > 0.005f )
			{
				if(transform.eulerAngles.z >180)
					transform.eulerAngles = (transform.eulerAngles * 14 + ALL.newVector3(0,0,359.99f)) /15;
				else
					transform.eulerAngles = (transform.eulerAngles * 14 + Vector3.zero) /15;
			}
		}
	}






    /*
	 * Refresh visualu aktualneeho pozadia sveta hraca
	 */
    public void refresh_current_world_visual()
    {
        // Slots 0-5 are the children bg_1 to bg_6 of WORLD. Slots 6-11 are bg_7 to bg_12, nested
        // under bg_1 to bg_6: for example, slot 8 is bg_9 inside bg_3.
        for (int i = 0; i < 13; i++)
        {
            if (i < 12)
            {
                if (i < 6)
                {
                    _obj = GameObject.Find("WORLD");
                }
                else
                {
                    _obj = GameObject.Find("WORLD").transform.Find("bg_" + ((i + 1) - 6)).gameObject;
                }

                // Scale is reset before set_world_look so that branches which set their own scale,
                // such as asteroid and empty slots, keep it.
                _obj.transform.Find("bg_" + (i + 1)).transform.localScale = Vector3.one;
                set_world_look(_obj.transform, i, PlayerPrefs.GetString("player_world_" + CURRENT_WORLD + "_index_" + i));
            }
            else        // special
            {
                // Slot 12 goes to the special handler on WORLD itself rather than to a bg child.
                set_world_look_special(GameObject.Find("WORLD").transform, PlayerPrefs.GetString("player_world_" + CURRENT_WORLD + "_index_" + i));    // special index je niekde
            }
        }

        // Shields are set after every slot is drawn, so they see the new layout.
        ALL.WORLD_auto_sizer_LINK.set_shields_automaticaly();                                                                               // kontrola postavenia shieldov
        // The crafted-elements panel is refreshed and its goTo2 state set to 1 only when the last
        // opened shop list was not the right-hand one.
        if (!GameEngine.last_opened_shoplist_is_right)
        {
            ALL.WORLD_MANAGER_LINK.visual_update_CRAFTED_ELEMENTS_INFO(("CRAFTED_ELEMENTS"), 1.12f);
            GameObject.Find("CRAFTED_ELEMENTS").GetComponent<goTo2>().state = 1;
        }
    }





	/*
	 * RANDOM OSTROV
	 */
	public void set_RANDOM_world_visual(GameObject world, Color c)
	{
		// Fills a random island with buildable bazaar items: "in" items for the inner slots and
		// "out" items for the outer ones. Slot 12 is skipped, so no special object is placed.
		for (int i = 0; i < 13; i++)
		{
			if (i < 12)
			{
				if (i < 6)
				{
					_obj = world;
					set_world_look(_obj.transform, i, ALL.BM_MANAGER_LINK.get_bazzar_item(BM_MANAGER.nahodny_index_itemu_ktory_je_mozne_postavit("in")));
				}
				else
				{
					_obj = world.transform.Find("bg_" + ((i + 1) - 6)).gameObject;
					set_world_look(_obj.transform, i, ALL.BM_MANAGER_LINK.get_bazzar_item(BM_MANAGER.nahodny_index_itemu_ktory_je_mozne_postavit("out")));
				}
				// Here the scale is reset after set_world_look, so any scale it set is replaced by
				// one.
				_obj.transform.Find("bg_" + (i + 1)).transform.localScale = Vector3.one;
			}
		}
		
        // The colour component reloads its sprite list first, so the newly set sprites are
        // included in the colour change.
        world.GetComponent<colorGoTo_all_sprites_inside>().reload_list(true);
        world.GetComponent<colorGoTo_all_sprites_inside>().change_color_to(c);
	}

	/*
	 * world_index is a hierarchy placement, 0-3 belongs to self player 4-> are random ostrovy
	 */
	public void set_world_visual(GameObject world, int world_index, Color c, bool change_colors = true)
	{
		// Uses the same slot layout as refresh_current_world_visual, but reads any saved world by
		// world_index and draws it into the given object.
		for(int i=0;i<13;i++)
		{
			if(i<12)
			{
				if(i < 6)
				{
					_obj = world;
				}
				else
				{
					_obj = world.transform.Find("bg_" + ((i + 1) - 6)).gameObject;
				}
				
				_obj.transform.Find("bg_"+(i+1)).transform.localScale = Vector3.one;
				set_world_look(_obj.transform, i, PlayerPrefs.GetString("player_world_"+world_index+"_index_"+i));
			}
			else		// special
			{
				set_world_look_special(world.transform, PlayerPrefs.GetString("player_world_"+world_index+"_index_"+i));	// special index je niekde
			}
		}
        
        if(change_colors)
        {
            world.GetComponent<colorGoTo_all_sprites_inside>().reload_list(true);
            world.GetComponent<colorGoTo_all_sprites_inside>().change_color_to(c);
        }
        else
        {
            // Without a colour change, an existing colour component is switched off rather than
            // left to run.
            if(world.GetComponent<colorGoTo_all_sprites_inside>() != null)
                world.GetComponent<colorGoTo_all_sprites_inside>().enabled = false;
        }
	}



	// po rozkliknuti objektu nastav jeho aktualny calm mode grafiku, calm mode je dolezity kvoli ocislovaniu elementov nad itemom
	public void set_world_look(Transform obj, int index, string name)	// 0-5 INPUT OTOCKY, 6-11 OUTPUT OTOCKY => vie z coho sa b'erie input output ostrovu hraca
	{
        // The colour is reset to white first, because the empty branch sets alpha to 0 and a
        // reused slot would otherwise stay invisible.
        obj.Find("bg_" + (index + 1)).GetComponent<SpriteRenderer>().color = Color.white;                               // bezpecnostny check na bielost itemov, luz color avoid
		// Asteroid records use sprite 32 at scale 1/1.2 in any slot. Depth is -scale/10 +
		// index/1000, so slot 3 ends at about -0.0833 + 0.003 = -0.0803 and later slots sit
		// slightly further back.
		if(name.Contains("Asteroid")){													// ASTEROID	(nepipat slovicko 'asteroid' do todky, otocky )
			obj.Find("bg_"+(index+1)).transform.localScale = Vector3.one / 1.2f;
			obj.Find("bg_"+(index+1)).GetComponent<SpriteRenderer>().sprite = grafika_in[32];
			obj.Find("bg_"+(index+1)).GetComponent<SpriteRenderer>().enabled = true;
						

			if(obj.Find("bg_"+(index+1)).GetComponent<SphereCollider>() != null)
				obj.Find("bg_"+(index+1)).GetComponent<SphereCollider>().enabled = true;		// ZAPNI COLLISION
			obj.Find("bg_"+(index+1)).transform.localPosition = Vector3.zero + ALL.newVector3(obj.Find("bg_"+(index+1)).transform.localPosition.x,
			                                                                                  obj.Find("bg_"+(index+1)).transform.localPosition.y,
			                                                                                  -obj.Find("bg_"+(index+1)).transform.localScale.x/10 + ((float)index)/1000);
		}
		else if (name == string.Empty)													// EMPTY TODKA 0,1,2,3,4,5  OTOCKA 6,7,8,9,10,11
		{
			if(obj.Find("bg_"+(index+1)).GetComponent<SphereCollider>() != null)
                obj.Find("bg_"+(index+1)).GetComponent<SphereCollider>().enabled = false;

			obj.Find("bg_"+(index+1)).GetComponent<SpriteRenderer>().enabled = false;	// empty
			// Empty inner slots keep sprite 0 at scale 1/1.4, fully transparent; empty outer slots
			// drop their sprite and hide their shade.
			if(index < 6)
			{
				obj.Find("bg_"+(index+1)).GetComponent<SpriteRenderer>().sprite = grafika_in[0];
				obj.Find("bg_"+(index+1)).transform.localScale = Vector3.one / 1.4f;
				obj.Find("bg_"+(index+1)).GetComponent<SpriteRenderer>().enabled = false;
				Color color = Color.white;
				color.a = 0f;
				obj.Find("bg_"+(index+1)).GetComponent<SpriteRenderer>().color = color;
			}
			else
			{
				if(obj.Find("bg_"+(index+1)+"_shade") != null)	// doplneny obchodnics shade, je na pola co ma byt
					obj.Find("bg_"+(index+1)+"_shade").GetComponent<SpriteRenderer>().enabled = false;
				obj.Find("bg_"+(index+1)).GetComponent<SpriteRenderer>().sprite = null;
			}
		}
		else if (index < 6) 															// OTOCKA VSTUPNA TODKA OTOCA 0,1,2,3,4,5
		{
			// Field 4 of the record is the sprite index; a record with fewer than five fields or a
			// non-numeric field 4 throws here.
			obj.Find("bg_"+(index+1)).GetComponent<SpriteRenderer>().sprite = grafika_in[int.Parse(name.Split( new char[]{','} )[4])];
			obj.Find("bg_"+(index+1)).transform.localPosition = ALL.newVector3(obj.Find("bg_"+(index+1)).transform.localPosition.x,
			                                                                   obj.Find("bg_"+(index+1)).transform.localPosition.y,
			                                                                   0);
			obj.Find("bg_"+(index+1)).GetComponent<SpriteRenderer>().enabled = true;		// full

			if(obj.Find("bg_"+(index+1)).GetComponent<SphereCollider>() != null)
                obj.Find("bg_"+(index+1)).GetComponent<SphereCollider>().enabled = true;

			// The Z set just above is replaced here by the same depth formula used for asteroids.
			obj.Find("bg_"+(index+1)).transform.localPosition = Vector3.zero + ALL.newVector3(obj.Find("bg_"+(index+1)).transform.localPosition.x,
			                                                                                      obj.Find("bg_"+(index+1)).transform.localPosition.y,
			                                                                                      -obj.Find("bg_"+(index+1)).transform.localScale.x/10 + ((float)index)/1000);
		}
		else if(index < 12) 															// VYSTUPAN OTOCKA OTOCA 6,7,8,9,10,11
		{
			obj.Find("bg_"+(index+1)).GetComponent<SpriteRenderer>().sprite = grafika_out[int.Parse(name.Split( new char[]{','} )[4])];
			if(obj.Find("bg_"+(index+1)+"_shade") != null)
				obj.Find("bg_"+(index+1)+"_shade").GetComponent<SpriteRenderer>().enabled = true;
			obj.Find("bg_"+(index+1)).GetComponent<SpriteRenderer>().enabled = true;		// full

			if(obj.Find("bg_"+(index+1)).GetComponent<SphereCollider>() != null)
                obj.Find("bg_"+(index+1)).GetComponent<SphereCollider>().enabled = true;

			// Outer pieces are placed from two placement markers found scene-wide: 1.3 times this
			// slot's marker plus 0.7 times the marker of its inner slot, halved. With both Z
			// values at -0.5, the result is (-0.65 - 0.35) / 2 = -0.5.
			obj.Find("bg_"+(index+1)).transform.localPosition = (ALL.newVector3(GameObject.Find("bg_"+(index+1)+"_placement").transform.localPosition.x,		// NON SPECIAL PRAVITLO NIE NA KRASU
			                                                                   GameObject.Find("bg_"+(index+1)+"_placement").transform.localPosition.y,
			                                                                   -0.5f) * 1.3f 
			                                                                   +
			                                                ALL.newVector3(GameObject.Find("bg_"+(index+1-6)+"_placement").transform.localPosition.x,
			                                                                   GameObject.Find("bg_"+(index+1-6)+"_placement").transform.localPosition.y,
			                                                                   -0.5f) * 0.7f) / 2;
		}
	}

	public void bought_item_at_index(int index, string name)
	{
	}




    // special len podla how many 
    public void set_world_look_special(Transform obj, string name)
    {
        // An empty slot-12 record removes any existing special object.
        if (name == string.Empty)
        {
            if (obj.Find("bg_13_special") != null)
            {
                // DestroyImmediate removes the object at once, so a later Find of bg_13_special in
                // the same frame does not return it.
                DestroyImmediate(obj.Find("bg_13_special").gameObject);                                         // POZOR TU sa da destroyovat pri SELL A default _WORLD
            }
        }
        else
        {
            // The multiplier is reset to 1 before the checks, so a name that matches no branch
            // that sets it leaves the default.
            WORLD_auto_sizer.oddialenie_mid_item_multiply = 1;
            // The name checks run in order, and the first substring match decides the layout.
            // Layout branches only move, scale or turn bg_1 to bg_6; they neither create nor
            // remove a special object.
            if (name.Contains("TEST PREUSPORIADANI 111111"))
            {
                WORLD_auto_sizer.oddialenie_mid_item_multiply = 1.5f;
                float nasobok = 2f;
                // Positions are multiplied by nasobok, so (0.5, 1, 0) * 2 places bg_1 at (1, 2,
                // 0).
                obj.Find("bg_1").transform.localPosition = ALL.newVector3(0.5f, 1f, 0) * nasobok;
                obj.Find("bg_2").transform.localPosition = ALL.newVector3(1f, 0f, 0) * nasobok;
                obj.Find("bg_3").transform.localPosition = ALL.newVector3(0.5f, -1f, 0) * nasobok;
                obj.Find("bg_4").transform.localPosition = ALL.newVector3(-0.5f, -1f, 0) * nasobok;
                obj.Find("bg_5").transform.localPosition = ALL.newVector3(-1, 0f, 0) * nasobok;
                obj.Find("bg_6").transform.localPosition = ALL.newVector3(-0.5f, 1f, 0) * nasobok;
            }
            else if (name.Contains("TEST PREUSPORIADANI"))
            {
            }
            else if (name.Contains("TEST PREUSPORIADANI ostrov"))
            {
                obj.Find("bg_1").transform.localPosition = ALL.newVector3(0f, 0f, 0);
                obj.Find("bg_2").transform.localPosition = ALL.newVector3(0f, 0f, 0);
                obj.Find("bg_3").transform.localPosition = ALL.newVector3(0f, 0f, 0);
                obj.Find("bg_4").transform.localPosition = ALL.newVector3(0f, 0f, 0);
                obj.Find("bg_5").transform.localPosition = ALL.newVector3(0f, 0f, 0);
                obj.Find("bg_6").transform.localPosition = ALL.newVector3(0f, 0f, 0);
                obj.Find("bg_1").transform.localScale = Vector3.one * 1.2f;
                obj.Find("bg_2").transform.localScale = Vector3.one * 1.25f;
                obj.Find("bg_3").transform.localScale = Vector3.one * 1.2f;
                obj.Find("bg_4").transform.localScale = Vector3.one * 0.75f;
                obj.Find("bg_5").transform.localScale = Vector3.one * 0.70f;
                obj.Find("bg_6").transform.localScale = Vector3.one * 0.75f;
                // Angles above 360, such as 450, resolve to the same rotation as 90.
                obj.Find("bg_1").transform.eulerAngles = ALL.newVector3(0, 0, 450);
                obj.Find("bg_2").transform.eulerAngles = ALL.newVector3(0, 0, 390);
                obj.Find("bg_3").transform.eulerAngles = ALL.newVector3(0, 0, 330);
                obj.Find("bg_4").transform.eulerAngles = ALL.newVector3(0, 0, 270);
                obj.Find("bg_5").transform.eulerAngles = ALL.newVector3(0, 0, 210);
                obj.Find("bg_6").transform.eulerAngles = ALL.newVector3(0, 0, 150);
            }
            else if (name.Contains("TEST PREUSPORIADANI whirl"))
            {
                obj.Find("bg_1").transform.localPosition = ALL.newVector3(0f, 0f, 0);
                obj.Find("bg_2").transform.localPosition = ALL.newVector3(0f, 0f, 0);
                obj.Find("bg_3").transform.localPosition = ALL.newVector3(0f, 0f, 0);
                obj.Find("bg_4").transform.localPosition = ALL.newVector3(0f, 0f, 0);
                obj.Find("bg_5").transform.localPosition = ALL.newVector3(0f, 0f, 0);
                obj.Find("bg_6").transform.localPosition = ALL.newVector3(0f, 0f, 0);
                obj.Find("bg_1").transform.localScale = Vector3.one * 0.5f;
                obj.Find("bg_2").transform.localScale = Vector3.one * 0.7f;
                obj.Find("bg_3").transform.localScale = Vector3.one * 0.9f;
                obj.Find("bg_4").transform.localScale = Vector3.one * 1.1f;
                obj.Find("bg_5").transform.localScale = Vector3.one * 1.3f;
                obj.Find("bg_6").transform.localScale = Vector3.one * 1.5f;
            }
            else if (name.Contains("TEST PREUSPORIADANI AOD"))
            {
                WORLD_auto_sizer.oddialenie_mid_item_multiply = 1;
                float nasobok = 0.75f;
                obj.Find("bg_1").transform.localPosition = ALL.newVector3(0f, 0f, 0)      * nasobok;
                obj.Find("bg_2").transform.localPosition = ALL.newVector3(1.82f, 1.5f, 0) * nasobok;
                obj.Find("bg_3").transform.localPosition = ALL.newVector3(4, -0.47f, 0)   * nasobok;
                obj.Find("bg_4").transform.localPosition = ALL.newVector3(0f, -2.75f, 0) * nasobok;
                obj.Find("bg_5").transform.localPosition = ALL.newVector3(-2.04f, -3.66f, 0) * nasobok;
                obj.Find("bg_6").transform.localPosition = ALL.newVector3(-3.74f, -2.47f, 0) * nasobok;
                obj.Find("bg_1").transform.eulerAngles = ALL.newVector3(0, 0, 30);
                obj.Find("bg_2").transform.eulerAngles = ALL.newVector3(0, 0, 330);
                obj.Find("bg_3").transform.eulerAngles = ALL.newVector3(0, 0, 270);
                obj.Find("bg_4").transform.eulerAngles = ALL.newVector3(0, 0, 210);
                obj.Find("bg_5").transform.eulerAngles = ALL.newVector3(0, 0, 150);
                obj.Find("bg_6").transform.eulerAngles = ALL.newVector3(0, 0, 90);
            }
            else if (name.Contains("TEST PREUSPORIADANI plocha"))
            {
                WORLD_auto_sizer.oddialenie_mid_item_multiply = 1.5f;
                float nasobok = 1.25f;
                obj.Find("bg_1").transform.localPosition = ALL.newVector3(-5, -1, 0) * nasobok;
                obj.Find("bg_2").transform.localPosition = ALL.newVector3(-3, 1, 0) * nasobok;
                obj.Find("bg_3").transform.localPosition = ALL.newVector3(-1, -1, 0) * nasobok;
                obj.Find("bg_4").transform.localPosition = ALL.newVector3(1, 1, 0) * nasobok;
                obj.Find("bg_5").transform.localPosition = ALL.newVector3(3, -1, 0) * nasobok;
                obj.Find("bg_6").transform.localPosition = ALL.newVector3(5, 1, 0) * nasobok;
                obj.Find("bg_1").transform.eulerAngles = ALL.newVector3(0, 0, 30);
                obj.Find("bg_2").transform.eulerAngles = ALL.newVector3(0, 0, 210);
                obj.Find("bg_3").transform.eulerAngles = ALL.newVector3(0, 0, 30);
                obj.Find("bg_4").transform.eulerAngles = ALL.newVector3(0, 0, 210);
                obj.Find("bg_5").transform.eulerAngles = ALL.newVector3(0, 0, 30);
                obj.Find("bg_6").transform.eulerAngles = ALL.newVector3(0, 0, 210);
            }
            else if (name.Contains("TEST PREUSPORIADANI triforce"))
            {
                WORLD_auto_sizer.oddialenie_mid_item_multiply = 1.1f;
                float nasobok = 1;
                obj.Find("bg_1").transform.localPosition = ALL.newVector3(0, 2f, 0)    * nasobok;
                obj.Find("bg_2").transform.localPosition = ALL.newVector3(2f, -1f, 0)  * nasobok;
                obj.Find("bg_3").transform.localPosition = ALL.newVector3(2f, -1f, 0)  * nasobok;
                obj.Find("bg_4").transform.localPosition = ALL.newVector3(-2f, -1f, 0) * nasobok;
                obj.Find("bg_5").transform.localPosition = ALL.newVector3(-2f, -1f, 0) * nasobok;
                obj.Find("bg_6").transform.localPosition = ALL.newVector3(0, 2f, 0)    * nasobok;
            }
            else if (name.Contains("TEST PREUSPORIADANI db"))
            {
                WORLD_auto_sizer.oddialenie_mid_item_multiply = 1.5f;
                float nasobok = 2f;
                obj.Find("bg_1").transform.localPosition = ALL.newVector3(0f, 0f, 0) * nasobok;
                obj.Find("bg_2").transform.localPosition = ALL.newVector3(0f, 0f, 0) * nasobok;
                obj.Find("bg_3").transform.localPosition = ALL.newVector3(0f, 0f, 0) * nasobok;
                obj.Find("bg_4").transform.localPosition = ALL.newVector3(0, -3, 0) * nasobok;
                obj.Find("bg_5").transform.localPosition = ALL.newVector3(0, -3, 0) * nasobok;
                obj.Find("bg_6").transform.localPosition = ALL.newVector3(0, -3, 0) * nasobok;
            }
            else if (name.Contains("TEST PREUSPORIADANI 2121"))
            {
                WORLD_auto_sizer.oddialenie_mid_item_multiply = 1.5f;
                float nasobok = 2f;
                obj.Find("bg_1").transform.localPosition = ALL.newVector3(0, 1, 0)  * nasobok;
                obj.Find("bg_2").transform.localPosition = ALL.newVector3(1, 0, 0)  * nasobok;
                obj.Find("bg_3").transform.localPosition = ALL.newVector3(0, -1, 0) * nasobok;
                obj.Find("bg_4").transform.localPosition = ALL.newVector3(0, -1, 0) * nasobok;
                obj.Find("bg_5").transform.localPosition = ALL.newVector3(-1, 0, 0) * nasobok;
                obj.Find("bg_6").transform.localPosition = ALL.newVector3(0, 1, 0)  * nasobok;
            }
            else if (name.Contains("Nebula Asteroid Field"))
            {
                WORLD_auto_sizer.oddialenie_mid_item_multiply = 1.1f;
                float nasobok = 2f;
                obj.Find("bg_1").transform.localPosition = ALL.newVector3(0.5f, 1f, 0)    * nasobok;
                obj.Find("bg_2").transform.localPosition = ALL.newVector3(1f, 0f, 0)  * nasobok;
                obj.Find("bg_3").transform.localPosition = ALL.newVector3(0.5f, -1f, 0)  * nasobok;
                obj.Find("bg_4").transform.localPosition = ALL.newVector3(-0.5f, -1f, 0) * nasobok;
                obj.Find("bg_5").transform.localPosition = ALL.newVector3(-1f, 0f, 0) * nasobok;
                obj.Find("bg_6").transform.localPosition = ALL.newVector3(-0.5f, 1f, 0)    * nasobok;
            }
            else
            {
                int _special = 0;
                // Any other name is a real special item: field 4 selects the prefab and must be a
                // valid index into grafika_special and grafika_mid_shop_posuv_Z.
                _special = int.Parse(name.Split(new char[] { ',' })[4]);
                // Removes any previous special object first, so only one bg_13_special exists
                // under obj.
                if (obj.Find("bg_13_special") != null)
                {
                    DestroyImmediate(obj.Find("bg_13_special").gameObject);                                     // POZOR TU sa da destroyovat pri SELL A default _WORLD
                }
                _obj = Instantiate(grafika_special[_special]);                                                  // instantiuj special object
                _obj.name = "bg_13_special";
                // Scales the prefab by WORLD_MAIN's X scale before parenting.
                _obj.transform.localScale = _obj.transform.localScale * (GameObject.Find("WORLD_MAIN")).transform.localScale.x;	// TEMPO PK SQUARE LEN
                // Assigning parent this way keeps the world transform, so the local position is
                // set explicitly on the next line.
                _obj.transform.parent = obj.transform;
                // The base depth of 4 puts the object behind the slot pieces, shifted by the
                // offset stored for that prefab.
                _obj.transform.localPosition = ALL.newVector3(0, 0, 4f + grafika_mid_shop_posuv_Z[_special]);   // 4 je chudy ukrytie za AR pozadim, posuv_z a je universalny asi pre vsetky rem.

                // If a VsetkoStmavovac component is present, it is given obj through
                // set_special_object.
                if (obj.transform.GetComponent<VsetkoStmavovac>() != null)
                {
                    obj.transform.GetComponent<VsetkoStmavovac>().set_special_object(obj.gameObject);
                }
            }
        }
    }




	/* pre uspech v misii
	 */
	public static void attack_playerov_item(int index)
	{
        // Static, so it reaches the scene through Find. It spawns the red reward effect 10 units
        // in front of slot bg_(index+1).
        Instantiate(FindObjectOfType<GameEngine>().reward_FX_red, GameObject.Find("bg_" + (index + 1)).transform.position + ALL.newVector3(0,0,-10), default(Quaternion));
		// Clears the slot in the current world's save, so later refreshes no longer count its
		// elements.
		PlayerPrefs.SetString("player_world_"+CURRENT_WORLD+"_index_"+index, string.Empty);
		// Picks the slot's parent with the same mapping as refresh_current_world_visual: WORLD for
		// inner slots, bg_1 to bg_6 for outer ones.
		if(index < 6)
			ALL.pom_obj = GameObject.Find("WORLD");
		else
			ALL.pom_obj = GameObject.Find("WORLD").transform.transform.Find("bg_" + ((index + 1)-6)).gameObject;
		// Redraws the slot as empty through the WORLD object's manager, which hides its sprite and
		// turns off its collider.
		GameObject.Find("WORLD").GetComponent<WORLD_MANAGER>().set_world_look(ALL.pom_obj.transform, index, string.Empty);
	}
}
