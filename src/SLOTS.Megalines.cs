/*
 * Fills the shared sem_special grid with special cell codes. Each method rolls its own chance
 * through RANDOM_CAN_AWARD_THIS or one of its megaline variants, scaled by multi. On success it
 * writes codes at random positions, indexed as row 1 to 3 and reel 0 to current_reels_used - 1.
 * Items wider than one cell put their main code in one cell and 41 in the neighbouring cells they
 * cover. Theme methods act only when their Button.BIG_MODE flag is set and best_result_so_far is
 * 0. The methods share the scratch fields ALL.pom_int2, ALL.pom_int3 and others, so those values
 * last only until the next call overwrites them.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Purchasing;
using TMPro;
using UnityEngine.Advertisements;
using UnityEngine.Purchasing.Security;

public partial class SLOTS : MonoBehaviour {
	

	///////////////////////////////////////////////////// Megaline podla hashu a poradia levelu 
	public static bool PRIDAJ_MEGALINIU_PODLA_HASHU_A_PORADIA_LEVELU ()
    {
		// Returns false at once when the goTo2 component on button_bonus_game2 has state 1, or
		// when the reel count is anything other than five.
		if(GameObject.Find("button_bonus_game2").GetComponent<goTo2>().state == 1 || SPIN_STRATEGY_REELS.current_reels_used != 5)
        {
			return false;	
		}
		// -1 means no theme was picked. It stays -1 when best_result_so_far is nonzero or no
		// BIG_MODE flag is on, and the method then returns false.
		int pom_start_item = -1;
		int pom_number_multiple_good_megalines = 0;

		// Each theme has its own block of ten ids, plus a count of how many ids from the start of
		// the block may be drawn. For example, inferno gives start 10020 with count 2, so id_type
		// ends up as 10020 or 10021. The checks are separate ifs, so if several flags were set,
		// the last one checked wins.
		if(best_result_so_far == 0)
        {
               ////   greece
			   if(Button.BIG_MODE_greece)
			   {
			        pom_start_item = 10000;
					pom_number_multiple_good_megalines = 3;
	           }
			   ////   cosmos
			   if(Button.BIG_MODE_cosmos)
			   {
			        pom_start_item = 10010;
				    pom_number_multiple_good_megalines = 3;
		       }
		  	   ////   inferno
			   if(Button.BIG_MODE_inferno)
			   {
			        pom_start_item = 10020;
				    pom_number_multiple_good_megalines = 2;
		           
	           }
			   ////   underwater
			   if(Button.BIG_MODE_underwater)
			   {
			        pom_start_item = 10030;
				    pom_number_multiple_good_megalines = 3;
		           
	           }
			   ////   djins
			   if(Button.BIG_MODE_djins)
			   { 
			        pom_start_item = 10040;
				    pom_number_multiple_good_megalines = 3;
		           
	           }
			   ////   masquarade
			   if(Button.BIG_MODE_masquarade)
			   {
			        pom_start_item = 10050;
				    pom_number_multiple_good_megalines = 2;
		           
	           }
			   ////   circus
			   if(Button.BIG_MODE_circus)
			   {
			        pom_start_item = 10060;
				    pom_number_multiple_good_megalines = 3;
		           
	           }
			   //// kings quest
			   if(Button.BIG_MODE_kings_quest)
			   {
			        pom_start_item = 10070;
				    pom_number_multiple_good_megalines = 3;
		           
	           }
			   //// amazon_tribe
			   if(Button.BIG_MODE_amazon_tribe)
			   {
			        pom_start_item = 10080;
				    pom_number_multiple_good_megalines = 3;
		           
	           }
			   ////   godsofegypt
			   if(Button.BIG_MODE_godsofegypt)
			   {
			        pom_start_item = 10090;
				    pom_number_multiple_good_megalines = 6;
		           
	           }
			   ////   pharaohs
			   if(Button.BIG_MODE_pharaohs)
			   {
			        pom_start_item = 10100;
				    pom_number_multiple_good_megalines = 5;
		           
	           }
			    ////   pirates
			   if(Button.BIG_MODE_pirates)
			   {
			        pom_start_item = 10110;
				    pom_number_multiple_good_megalines = 3;
		           
	           }
			   ////   party
			   if(Button.BIG_MODE_party)
			   {
			        pom_start_item = 10120;
				    pom_number_multiple_good_megalines = 3;
		           
	           }
			    ////   cruise
			   if(Button.BIG_MODE_cruise)
			   {
			        pom_start_item = 10130;
				    pom_number_multiple_good_megalines = 3;
		           
	           }
			    ////   vegas
			   if(Button.BIG_MODE_vegas)
			   {
			        pom_start_item = 10140;
				    pom_number_multiple_good_megalines = 1;
		           
	           }
			   ////   ponies
			   if(Button.BIG_MODE_ponies)
			   {
			        pom_start_item = 10150;
				    pom_number_multiple_good_megalines = 4;
		           
	           }
		}

		if(pom_start_item != -1)
		{
			// ALL.pom_float3 is the chance factor passed to RANDOM_CAN_AWARD_THIS_MEGALINE. It is
			// 1 by default, 3 when the bet shown in txt_total_bet reaches the middle bet value,
			// and 5 when it reaches the maximum. The maximum check runs second, so a bet at or
			// above the maximum ends at 5.
			ALL.pom_float3 = 1;

			if(int.Parse( GameObject.Find("txt_total_bet").GetComponent<TextMesh>().text ) >= get_bet_value_by_number(calculate_current_bet_middle()))
			{
				ALL.pom_float3 = 3;
			}
			if(int.Parse( GameObject.Find("txt_total_bet").GetComponent<TextMesh>().text ) >= get_bet_value_by_number(calculate_current_bet_maximum()))
			{
				ALL.pom_float3 = 5;
			}
			

			if(RANDOM_CAN_AWARD_THIS_MEGALINE(ALL.pom_float3) == true)
            {
			
				 // Number of placements the loops below make.
				 int pom_number_of_my_multilines = 0;

				ALL.pom_int11 = UnityEngine.Random.Range(0,100);

				if(ALL.pom_int11 < 5)
				{
					pom_number_of_my_multilines = 1;
				}
				else
				if(ALL.pom_int11 < 25)
				{
					pom_number_of_my_multilines = 2;
				}
				else
				if(ALL.pom_int11 < 50)
				{
					pom_number_of_my_multilines = 3;
				}
				else
				if(ALL.pom_int11 < 75)
				{
					pom_number_of_my_multilines = 4;
				}
				else
				if(ALL.pom_int11 < 100)
				{
					pom_number_of_my_multilines = 5;
				}
				
						pom_number_of_my_multilines = 5;

				   // Random.Range with int arguments excludes its upper bound, so the draw is
				   // start plus 0 to count - 1. Up to three redraws try to avoid repeating
				   // last_linia_type. With count 1 (vegas) the same id always comes back. With
				   // count 2 a repeat survives every redraw with chance 1/2 × 1/8 = 1/16.
				   id_type = pom_start_item + UnityEngine.Random.Range(0,pom_number_multiple_good_megalines);

						if(last_linia_type == id_type)
						{
							id_type = pom_start_item + UnityEngine.Random.Range(0,pom_number_multiple_good_megalines);
							if(last_linia_type == id_type)
							{
								id_type = pom_start_item + UnityEngine.Random.Range(0,pom_number_multiple_good_megalines);

								if(last_linia_type == id_type)
								{
									id_type = pom_start_item + UnityEngine.Random.Range(0,pom_number_multiple_good_megalines);
								}
							}
						}

						// Kept across calls so the next megaline draw can steer away from this id.
						last_linia_type = id_type;
						

				 ////   djins && amazon_tribe  // tam chcem na default len 1 eliminated alebo tak nejak
			   if( (Button.BIG_MODE_djins == true && id_type == (pom_start_item + 2 )) || (Button.BIG_MODE_amazon_tribe == true && id_type == (pom_start_item + 2 )))
			   {
			        // The djins or amazon_tribe id at offset 2 gets a two-reel block instead of
			        // the loops. The reel is drawn from 0 to current_reels_used - 2, which is 0 to
			        // 3 with five reels, so linia + 1 stays in range. The id goes in row 2 of reel
			        // linia, and 41 fills rows 1 and 3 of that reel and all three rows of the next
			        // reel.
			        linia = UnityEngine.Random.Range(0, (SPIN_STRATEGY_REELS.current_reels_used - 1 ) );  // -1 

				    sem_special[1][linia] = 41;
                    sem_special[2][linia] = id_type;
                    sem_special[3][linia] = 41;

				    sem_special[1][linia + 1] = 41;
                    sem_special[2][linia + 1] = 41;
                    sem_special[3][linia + 1] = 41;
		           
	           }
			   else
			   if(pom_number_of_my_multilines > 3 && ( UnityEngine.Random.Range(0,100) < 50))
               {
						// Each placement puts the id in row 2 of a random reel, with 41 above and
						// below it. Two placements can land on the same reel, so fewer distinct
						// reels may end up marked.
						for(int pom_i = 0; pom_i < pom_number_of_my_multilines; pom_i ++)
						{
							 ////   djins && amazon_tribe
							if( (Button.BIG_MODE_djins == true && id_type == (pom_start_item + 2 )) || (Button.BIG_MODE_amazon_tribe == true && id_type == (pom_start_item + 2 )))
							{
								continue;
						    }


							linia = UnityEngine.Random.Range(0, SPIN_STRATEGY_REELS.current_reels_used );

							sem_special[1][linia] = 41;
                            sem_special[2][linia] = id_type;
                            sem_special[3][linia] = 41;
						}
			   }
			   else
               {
						// Same placement as the branch above.
						for(int pom_i = 0; pom_i < pom_number_of_my_multilines; pom_i ++)
						{
							 ////   djins && amazon_tribe
							if( (Button.BIG_MODE_djins == true && id_type == (pom_start_item + 2 )) || (Button.BIG_MODE_amazon_tribe == true && id_type == (pom_start_item + 2 )))
							{
								continue;
							}


							linia = UnityEngine.Random.Range(0, SPIN_STRATEGY_REELS.current_reels_used );

							sem_special[1][linia] = 41;
                            sem_special[2][linia] = id_type;
                            sem_special[3][linia] = 41;
						}
				}

				// Reached only after the chance roll passed and cells were written.
				return true;

			}
			
		}

		return false;
		
	}
	
	
	

	//////////////////////////////////////////////////////
	public static bool pridaj_random_2x3x4x5x_do_vyhier(float multi = 1f)
	{
		
		// Makes 1 to 7 attempts, each with its own roll at ten times multi.
		int pocet_zaznamov = UnityEngine.Random.Range(1, 8);

		bool added = false;

		for(int i = 0; i < pocet_zaznamov; i ++)
		{

			if(RANDOM_CAN_AWARD_THIS(multi * 10f) == true)
            {
				ALL.pom_int2 = UnityEngine.Random.Range(1,4 );
				// The row is 1 to 3 and the reel covers every reel in use. A later attempt may
				// overwrite a cell written earlier.
				ALL.pom_int3 = UnityEngine.Random.Range(0, SPIN_STRATEGY_REELS.current_reels_used );

				// Each else branch draws a fresh number, so the chances chain. 402 gets 40%. 403
				// gets 70% of the remaining 60%, which is 42%. 404 gets 90% of the remaining 18%,
				// which is 16.2%. The last 1.8% meets a test that always holds and gets 405.
				if(UnityEngine.Random.Range(0, 100) < 40)
				{
					sem_special [ALL.pom_int2][ALL.pom_int3] = 402;
				}
				else
				if(UnityEngine.Random.Range(0, 100) < 70)
				{
					sem_special [ALL.pom_int2][ALL.pom_int3] = 403;
				}
				else
				if(UnityEngine.Random.Range(0, 100) < 90)
				{
					sem_special [ALL.pom_int2][ALL.pom_int3] = 404;
				}
				else
				if(UnityEngine.Random.Range(0, 100) <= 100)
				{
					sem_special [ALL.pom_int2][ALL.pom_int3] = 405;
				}

				added = true;
			}

		}

		// True when at least one attempt passed its roll.
		return added;
	}


	//////////////////////////////////////////////////////
	public static bool pridaj_random_kawai_wins_150_250_do_vyhier(float multi = 1f)
	{
		
		int pocet_zaznamov = UnityEngine.Random.Range(0, 5);

		// A single roll at five times multi decides the whole award.
		if(RANDOM_CAN_AWARD_THIS(multi * 5f) == true)
        {
			///// random na single alebo multi zaznami
			if(UnityEngine.Random.Range(0, 100) < 75)
			{
				/////  mulitple je chance
				pocet_zaznamov = UnityEngine.Random.Range(4, 10);

				for(int i = 0; i < pocet_zaznamov; i ++)
				{
					ALL.pom_int2 = UnityEngine.Random.Range(1,4 );
					ALL.pom_int3 = UnityEngine.Random.Range(0, SPIN_STRATEGY_REELS.current_reels_used  - 1 ); // - 1 
										
					if(UnityEngine.Random.Range(0, 100) < 25)
					{
						sem_special [ALL.pom_int2][ALL.pom_int3] = 412;
					}
					else
					if(UnityEngine.Random.Range(0, 100) < 50)
					{
						sem_special [ALL.pom_int2][ALL.pom_int3] = 413;
					}

				}
			}
			else
			if(best_result_so_far == 0)
            {
				// The single-item branch runs only when best_result_so_far is 0. It writes a
				// two-reel item: 414 with 90%, else 415, with 41 on the next reel. The reel is
				// limited to current_reels_used - 2 so that reel + 1 exists.
				ALL.pom_int2 = UnityEngine.Random.Range(1,4 );
				ALL.pom_int3 = UnityEngine.Random.Range(0, SPIN_STRATEGY_REELS.current_reels_used - 1 );
										
					
				/// sizeable
				if(UnityEngine.Random.Range(0, 100) < 90)
				{
					sem_special [ALL.pom_int2][ALL.pom_int3] = 414;
					sem_special [ALL.pom_int2][ALL.pom_int3 + 1] = 41;
				}
				else
				/// super sizeable
				{
					sem_special [ALL.pom_int2][ALL.pom_int3] = 415;
					sem_special [ALL.pom_int2][ALL.pom_int3 + 1] = 41;
				}

			}

			// True whenever the roll passed, even if the chosen branch wrote nothing.
			return true;
		}

		return false;
	}


	/////////////////////////////////////////////////////
	public static bool pridaj_random_casino_frames_do_vyhier(float multi = 1f)
	{
		
		if(RANDOM_CAN_AWARD_THIS(multi * 8f) == true)
        {
			// Makes 1 to 9 placements once the roll at eight times multi passes.
			int pocet_zaznamov = UnityEngine.Random.Range(1, 10);

			for(int i = 0; i < pocet_zaznamov; i ++)
			{
				ALL.pom_int2 = UnityEngine.Random.Range(1,4 );
				ALL.pom_int3 = UnityEngine.Random.Range(0, SPIN_STRATEGY_REELS.current_reels_used );

				// The chances chain through fresh draws. 420 gets 34%. 421 gets 67% of the
				// remaining 66%, which is 44.22%. The remaining 21.78% meets a test that always
				// holds and gets 422.
				if(UnityEngine.Random.Range(0, 100) < 34)
				{
					sem_special [ALL.pom_int2][ALL.pom_int3] = 420;
				}
				else
				if(UnityEngine.Random.Range(0, 100) < 67)
				{
					sem_special [ALL.pom_int2][ALL.pom_int3] = 421;
				}
				else
				if(UnityEngine.Random.Range(0, 100) < 100)
				{
					sem_special [ALL.pom_int2][ALL.pom_int3] = 422;
				}

			}

			return true;
		}

		return false;
	}


	/////////////////////////////////////////////////////
	public static bool pridaj_double_lines_do_vyhier(float multi = 1f)
	{
		
		if(RANDOM_CAN_AWARD_THIS(multi * 7f) == true)
        {
			// Runs 1 to 3 rounds. Each round fills one random row across every reel with 430 or
			// 431, at even odds. A later round on the same row overwrites the earlier one.
			int pocet_zaznamov = UnityEngine.Random.Range(1, 4);

			for(int i = 0; i < pocet_zaznamov; i ++)
			{
				ALL.pom_int2 = UnityEngine.Random.Range(1,4 );
					
				if(UnityEngine.Random.Range(0, 100) < 50)
				{
					for(int pom_i = 0; pom_i < SPIN_STRATEGY_REELS.current_reels_used; pom_i ++)
					{
						sem_special [ALL.pom_int2][pom_i] = 430;
					}
				}
				else
				{
					for(int pom_i = 0; pom_i < SPIN_STRATEGY_REELS.current_reels_used; pom_i ++)
					{
						sem_special [ALL.pom_int2][pom_i] = 431;
					}
				}

			}

			return true;
		}

		return false;
	}

	/////////////////////////////////////////////////////
	public static bool pridaj_frozen_lines_do_vyhier(float multi = 1f)
	{
		
		if(RANDOM_CAN_AWARD_THIS(multi * 8f) == true)
        {
			// Makes 5 to 9 placements of 440. Repeated positions just overwrite each other, so
			// fewer cells may end up marked.
			int pocet_zaznamov = UnityEngine.Random.Range(5, 10);

			for(int i = 0; i < pocet_zaznamov; i ++)
			{
				ALL.pom_int2 = UnityEngine.Random.Range(1,4 );
				ALL.pom_int3 = UnityEngine.Random.Range(0, SPIN_STRATEGY_REELS.current_reels_used );
					
				
				sem_special [ALL.pom_int2][ALL.pom_int3] = 440;
					

			}

			return true;
		}

		return false;
	}

	

	/////////////////////////////////////////////////////
	public static bool pridaj_explosions_do_vyhier(float multi = 1f)
	{
		
		if(RANDOM_CAN_AWARD_THIS(multi * 8f) == true)
        {
			
			ALL.pom_int2 = UnityEngine.Random.Range(1,4 );
			// The reel is drawn from 1 to current_reels_used - 2, which keeps the centre off both
			// edge reels.
			ALL.pom_int3 = UnityEngine.Random.Range(1, SPIN_STRATEGY_REELS.current_reels_used - 1);
					
			sem_special [ALL.pom_int2][ALL.pom_int3] = 451;

			//////////////   udelam bombu aj do okolia bombu
			for(int pom_riadok = 1; pom_riadok <= 3; pom_riadok ++)
			{
				for(int pom_rleft = 0; pom_rleft < SPIN_STRATEGY_REELS.current_reels_used; pom_rleft ++)
				{
					if(sem_special [pom_riadok][pom_rleft] == 451)
					{
						
						if(pom_rleft - 1 >= 0 && pom_rleft - 1 < SPIN_STRATEGY_REELS.current_reels_used)  		sem_special [pom_riadok][pom_rleft-1] = 450;
						if(pom_rleft + 1 >= 0 && pom_rleft + 1 < 7)  	sem_special [pom_riadok][pom_rleft+1] = 450;
                        					
						sem_special [pom_riadok+1][pom_rleft] = 450;
						sem_special [pom_riadok-1][pom_rleft] = 450;
					}
				}
			}

			return true;
		}

		return false;
	}

	///////////////////////////////////////////////////
	public static bool pridaj_diagonalne_magicke_lines_do_vyhier(float multi = 1f)
	{
		////////////
		int pom_whichgride = 0;   // tam kde chcem nejaku diagonalu, ktora je ROW1

		// Parity offset of 0 or 1, which shifts which cells the pattern below marks.
		if(UnityEngine.Random.Range(0, 100) < 50)
		{
			pom_whichgride = 1;
		}

		int pom_random_diagonala = 0;
		// Chooses the pattern. Pattern 1 gets 33%. Pattern 2 gets 66% of the rest, which is
		// 44.22%. Pattern 0 gets the remaining 22.78%. Both draws happen before the chance roll,
		// whether or not it passes.
		if(UnityEngine.Random.Range(0, 100) < 33)
		{
			pom_random_diagonala = 1;
		}
		else
		if(UnityEngine.Random.Range(0, 100) < 66)
		{
			pom_random_diagonala = 2;
		}




		////////////
		if(RANDOM_CAN_AWARD_THIS(multi * 7f) == true)
        {
			for(int pom_riadok = 1; pom_riadok <= 3; pom_riadok ++)
			{
				for(int pom_rleft = 0; pom_rleft < SPIN_STRATEGY_REELS.current_reels_used; pom_rleft ++)
				{
						if(pom_random_diagonala == 0)   // iba smerom ZHORA, A ABZDOLU
						{
							// Pattern 0 is a checkerboard: a cell is marked when offset + reel +
							// row is even. For example, with offset 0, row 1 gets reels 1 and 3.
							if( (pom_whichgride + pom_rleft + pom_riadok) % 2 == 0)
							{
						        sem_special [pom_riadok][pom_rleft] = 460;
							}

					 }
					else
					if(pom_random_diagonala == 1)   // iba na 1 smer   // iba smerom ZHORA, A ABZDOLU
					{
							// Pattern 1 marks whole columns: with offset 0, reels 0, 2 and 4 are
							// marked in every row.
							if( ( pom_whichgride + pom_rleft ) % 2 == 0)
							{
						     sem_special [pom_riadok][pom_rleft] = 460;
							}

					 
					}
					else
					if(pom_random_diagonala == 2)   // iba na 1 smer   // iba smerom ZHORA, A ABZDOLU
					{
							// Pattern 2 marks whole rows: offset 0 marks row 2, and offset 1 marks
							// rows 1 and 3.
							if( ( pom_whichgride + pom_riadok ) % 2 == 0)
							{
						     sem_special [pom_riadok][pom_rleft] = 460;
							}

					 
					}

				}
			}

			return true;
		}

		return false;
	}



	///////////////////////////////////////////////////// 
	public static bool pridaj_explosive_lines_do_vyhier(float multi = 1f)
	{
			
		
		if(RANDOM_CAN_AWARD_THIS(multi * 7f) == true)
        {
				// Draws one or two passes. The row is drawn once before the loop, so every pass
				// fills that same row across all reels with 470.
				int pocet_opakovani = UnityEngine.Random.Range(1, 3);

				ALL.pom_int2 = UnityEngine.Random.Range(1,4 );

				for(int i = 0; i < pocet_opakovani; i ++)
				{
					for(int pom_rleft = 0; pom_rleft < SPIN_STRATEGY_REELS.current_reels_used; pom_rleft ++)
					{
						
						sem_special [ALL.pom_int2][pom_rleft] = 470;

					}
				}
					

			
			return true;
		}

		return false;
	}


	///////////////////////////////////////////////////// 
	public static bool pridaj_zeus_do_vyhier(float multi = 1f)
	{
		
		if(Button.BIG_MODE_greece == true && best_result_so_far == 0)
        {
				// The chance roll is evaluated before the stored ZEUS count is read. The count
				// must be below 10, and PlayerPrefs.GetInt returns 0 for a key that was never
				// saved.
				if(RANDOM_CAN_AWARD_THIS_MEGALINE_MODS(multi * 4f) == true && PlayerPrefs.GetInt("ZEUS") < 10)
                {
					ALL.pom_int2 = UnityEngine.Random.Range(1,4 );
					ALL.pom_int3 = UnityEngine.Random.Range(0, SPIN_STRATEGY_REELS.current_reels_used);	

					sem_special [ALL.pom_int2][ALL.pom_int3] = 501;
				
					return true;
				}

		}

		return false;
	}

	///////////////////////////////////////////////////// 
	public static bool pridaj_spartanov_do_vyhier(float multi = 1f)
	{
		
		if(Button.BIG_MODE_greece == true && best_result_so_far == 0)
        {
				// Same gate as the previous method, using the SPARTAN count.
				if(RANDOM_CAN_AWARD_THIS_MEGALINE_MODS(multi * 4f) == true && PlayerPrefs.GetInt("SPARTAN") < 10)
                {
					ALL.pom_int2 = UnityEngine.Random.Range(1,4 );
					ALL.pom_int3 = UnityEngine.Random.Range(0, SPIN_STRATEGY_REELS.current_reels_used );	

					sem_special [ALL.pom_int2][ALL.pom_int3] = 502;
				
					return true;
				}

		}

		return false;
	}

	///////////////////////////////////////////////////// 
	public static bool pridaj_hviezdokupy_do_vyhier(float multi = 1f)
	{

		if(Button.BIG_MODE_cosmos == true && best_result_so_far == 0 && 
			RANDOM_CAN_AWARD_THIS_MEGALINE_MODS(multi * 4f) == true)
        {
					
			// The row is fixed at 2 and the reel is drawn from 1 to n - 2, so every neighbour
			// below exists. With a roll of 0 to 99, values of 25 or less (26%) give 510 with 41 to
			// the left and in row 3. Values up to 50 give 511 with 41 to the right and in row 3.
			// Values up to 75 give 512 with 41 to the left and in row 1. The rest (24%) give 513
			// with 41 to the right and in row 1.
			ALL.pom_int2 = 2;
			ALL.pom_int3 = UnityEngine.Random.Range(1, SPIN_STRATEGY_REELS.current_reels_used - 1 );	

			ALL.pom_int4 = UnityEngine.Random.Range(0, 100);
			if(ALL.pom_int4 <= 25)
			{
				sem_special [ALL.pom_int2][ALL.pom_int3] = 510;
				sem_special [ALL.pom_int2    ][ALL.pom_int3 - 1] = 41;
				sem_special [ALL.pom_int2 + 1][ALL.pom_int3] = 41;
			}
			else
			if(ALL.pom_int4 <= 50)
			{
				sem_special [ALL.pom_int2][ALL.pom_int3] = 511;
				sem_special [ALL.pom_int2    ][ALL.pom_int3 + 1] = 41;
				sem_special [ALL.pom_int2 + 1][ALL.pom_int3] = 41;
			}
			else
			if(ALL.pom_int4 <= 75)
			{
				sem_special [ALL.pom_int2][ALL.pom_int3] = 512;
				sem_special [ALL.pom_int2    ][ALL.pom_int3 - 1] = 41;
				sem_special [ALL.pom_int2 - 1][ALL.pom_int3] = 41;
			}
			else
			if(ALL.pom_int4 <= 100)
			{
				sem_special [ALL.pom_int2][ALL.pom_int3] = 513;
				sem_special [ALL.pom_int2    ][ALL.pom_int3 + 1] = 41;
				sem_special [ALL.pom_int2 - 1][ALL.pom_int3] = 41;
			}
				
					
			return true;
		}

		return false;
	}

	/////////////////////////////////////////////////////
	public static bool pridaj_kometu_do_vyhier(float multi = 1f)
	{
		
		if(Button.BIG_MODE_cosmos == true && best_result_so_far == 0 && 
			RANDOM_CAN_AWARD_THIS_MEGALINE_MODS(multi * 2f) == true)
		{
			
			ALL.pom_int2 = UnityEngine.Random.Range(1,4 );
				
			// The reel is drawn from 1 to n - 2, so both side neighbours exist. A roll of 50 or
			// less (51%) gives 515, otherwise 516, and 41 is written on both sides.
			ALL.pom_int3 = UnityEngine.Random.Range(1, SPIN_STRATEGY_REELS.current_reels_used - 1 );

			ALL.pom_int4 = UnityEngine.Random.Range(0, 100);

			if(ALL.pom_int4 <= 50)
			{
				sem_special[	ALL.pom_int2][ALL.pom_int3] 	 = 515;
			}
			else
			{
				sem_special[	ALL.pom_int2][ALL.pom_int3] 	 = 516;
			}

			sem_special[	ALL.pom_int2][		 ALL.pom_int3 - 1] 	 = 41;
			sem_special[	ALL.pom_int2][	     ALL.pom_int3 + 1] 	 = 41;

					
			return true;
		}

		return false;
	}

	/////////////////////////////////////////////////////
	public static bool pridaj_planety_do_vyhier(float multi = 1f)
	{
		
		if(Button.BIG_MODE_cosmos == true && best_result_so_far == 0 && 
			RANDOM_CAN_AWARD_THIS_MEGALINE_MODS(multi * 2f) == true)
		{
					
			// The row is 1 or 2 and the reel is at most n - 2, so the 2×2 block fits inside the
			// grid. The main code is one of 520 to 527, placed in the top-left cell, with 41 in
			// the other three cells.
			ALL.pom_int2 = UnityEngine.Random.Range(1, 3);
			ALL.pom_int3 = UnityEngine.Random.Range(0, SPIN_STRATEGY_REELS.current_reels_used - 1 ); // - 1 

			sem_special [ALL.pom_int2][ALL.pom_int3] =  520 +  UnityEngine.Random.Range(0, 8); 
			
			sem_special [ALL.pom_int2   ][ALL.pom_int3 + 1] = 41;
			sem_special [ALL.pom_int2 + 1][ALL.pom_int3] = 41;
			sem_special [ALL.pom_int2 + 1][ALL.pom_int3 + 1] = 41;
					
			return true;
		}

		return false;
	}

	/////////////////////////////////////////////////////

	public static bool pridaj_dracie_vajcia_do_vyhier(float multi = 1f)
	{
		
		if(Button.BIG_MODE_inferno == true && best_result_so_far == 0 && RANDOM_CAN_AWARD_THIS_MEGALINE_MODS(multi * 2f) == true)
		{
					
			// Writes a single 530 at any row and reel.
			ALL.pom_int2 = UnityEngine.Random.Range(1,4 );
			ALL.pom_int3 = UnityEngine.Random.Range(0, SPIN_STRATEGY_REELS.current_reels_used );	

			sem_special [ALL.pom_int2][ALL.pom_int3] = 530;
					
			return true;
		}

		return false;
	}

	/////////////////////////////////////////////////////
	public static bool pridaj_fenixa_do_vyhier(float multi = 1f)
	{
		
		if(Button.BIG_MODE_inferno == true && best_result_so_far == 0 && RANDOM_CAN_AWARD_THIS_MEGALINE_MODS(multi * 3f)  == true)
		{
					
			// Makes 1 to 3 placements of 531.
			ALL.pom_int4 = UnityEngine.Random.Range(1,4 );

			for(int i = 0; i < ALL.pom_int4 && i <= 5; i ++)
			{
				ALL.pom_int2 = UnityEngine.Random.Range(1,4 );
				ALL.pom_int3 = UnityEngine.Random.Range(0, SPIN_STRATEGY_REELS.current_reels_used );	
			
				sem_special [ALL.pom_int2][ALL.pom_int3] = 531;
			}
					
			return true;
		}

		return false;
	}

	/////////////////////////////////////////////////////
	public static bool pridaj_perly_do_vyhier(float multi = 1f)
	{
		
		if(Button.BIG_MODE_underwater == true && best_result_so_far == 0 && RANDOM_CAN_AWARD_THIS_MEGALINE_MODS(multi * 10f) == true)
		{
					
			// Picks one code from 540 to 542 and uses it for all 1 to 5 placements.
			ALL.pom_int18 = 540 +  UnityEngine.Random.Range(0,3);  


			
			ALL.pom_int4 = UnityEngine.Random.Range(1,6 );

			for(int i = 0; i < ALL.pom_int4 && i <= 5; i ++)
			{
				ALL.pom_int2 = UnityEngine.Random.Range(1,4 );
				ALL.pom_int3 = UnityEngine.Random.Range(0, SPIN_STRATEGY_REELS.current_reels_used );	
			
				sem_special [ALL.pom_int2][ALL.pom_int3] = ALL.pom_int18;
			}
					
			return true;
		}

		return false;
	}



///////////////////////////////////////////////////// 
	public static bool pridaj_djinovu_lampu_do_vyhier(float multi = 1f)
	{
		
		if(Button.BIG_MODE_djins == true && best_result_so_far == 0 && RANDOM_CAN_AWARD_THIS_MEGALINE_MODS(multi * 2f)  == true && PlayerPrefs.GetInt("LAMPS") < 10)
		{
				
					// Writes a two-reel item: 550 plus 41 on the next reel. The reel range stops
					// at n - 2. The stored LAMPS count must be below 10, and it is read after the
					// chance roll.
					ALL.pom_int2 = UnityEngine.Random.Range(1,4 );
					ALL.pom_int3 = UnityEngine.Random.Range(0, (SPIN_STRATEGY_REELS.current_reels_used - 1) );	// 1 -
					

					sem_special [ALL.pom_int2][ALL.pom_int3] = 550;
					sem_special [ALL.pom_int2    ][ALL.pom_int3 + 1] = 41;
						
			return true;
		}

		return false;
	}

	///////////////////////////////////////////////////// 
	public static bool pridaj_masky_do_vyhier(float multi = 1f)
	{
		
		if(Button.BIG_MODE_masquarade == true && best_result_so_far == 0 && RANDOM_CAN_AWARD_THIS_MEGALINE_MODS(multi * 2f)  == true)
		{
					
					// Writes a 2×2 block with a code from 560 to 566. The row is limited to 1 or 2
					// and the reel to n - 2, so the block fits.
					ALL.pom_int2 = UnityEngine.Random.Range(1,3 );
					ALL.pom_int3 = UnityEngine.Random.Range(0, SPIN_STRATEGY_REELS.current_reels_used - 1 ); // - 1 


					sem_special [ALL.pom_int2][ALL.pom_int3] = 560 +  UnityEngine.Random.Range(0, 7);
					sem_special [ALL.pom_int2 + 1][ALL.pom_int3] = 41;
					sem_special [ALL.pom_int2    ][ALL.pom_int3 + 1] = 41;
					sem_special [ALL.pom_int2 + 1][ALL.pom_int3 + 1] = 41;
						
			return true;
		}

		return false;
	}

	///////////////////////////////////////////////////// 
	public static bool pridaj_tiky_do_vyhier(float multi = 1f)
	{
		
		if(Button.BIG_MODE_amazon_tribe && best_result_so_far == 0 && RANDOM_CAN_AWARD_THIS_MEGALINE_MODS(multi * 2f)  == true)
		{
					
			// Writes the same 2×2 layout with a code from 570 to 577.
			ALL.pom_int2 = UnityEngine.Random.Range(1,3 );
			ALL.pom_int3 = UnityEngine.Random.Range(0, SPIN_STRATEGY_REELS.current_reels_used - 1 ); // - 1 


			sem_special [ALL.pom_int2][ALL.pom_int3] = 570 +  UnityEngine.Random.Range(0, 8);
			sem_special [ALL.pom_int2 + 1][ALL.pom_int3] = 41;
			sem_special [ALL.pom_int2    ][ALL.pom_int3 + 1] = 41;
			sem_special [ALL.pom_int2 + 1][ALL.pom_int3 + 1] = 41;
						
			return true;
		}

		return false;
	}



///////////////////////////////////////////////////// 
	public static bool pridaj_circus_listky_do_vyhier(float multi = 1f)
	{
		
		if(Button.BIG_MODE_circus == true && best_result_so_far == 0 && RANDOM_CAN_AWARD_THIS_MEGALINE_MODS(multi * 3f)  == true)
		{
				// The LISTKY cap is checked after the chance roll has passed. When the cap is
				// reached nothing is written, but the method still returns true.
				if(PlayerPrefs.GetInt("LISTKY") < 10)
				{
					ALL.pom_int2 = UnityEngine.Random.Range(1,4 );
					// Writes 580 or 581, with 41 on the next reel. The reel range stops at n - 2
					// so that neighbour exists.
					ALL.pom_int3 = UnityEngine.Random.Range(0, SPIN_STRATEGY_REELS.current_reels_used - 1 );	// - 1

					

					sem_special [ALL.pom_int2][ALL.pom_int3] = 580 + UnityEngine.Random.Range(0, 2);	
					sem_special [ALL.pom_int2    ][ALL.pom_int3 + 1] = 41;
				}
						
			return true;
		}

		return false;
	}


	///////////////////////////////////////////////////// 
	public static bool pridaj_pyramidy_do_vyhier(float multi = 1f)
	{
		
		if(Button.BIG_MODE_pharaohs == true || Button.BIG_MODE_godsofegypt == true)
		{
			if(best_result_so_far == 0 && RANDOM_CAN_AWARD_THIS_MEGALINE_MODS(multi * 1.3f)  == true)
			{
					
					ALL.pom_int2 = UnityEngine.Random.Range(1,4 );
					// The reel is drawn from 1 to n - 2, so the three-reel item is centred with 41
					// on both sides.
					ALL.pom_int3 = UnityEngine.Random.Range(1, SPIN_STRATEGY_REELS.current_reels_used  - 1 );	// - 1 


					sem_special [ALL.pom_int2][ALL.pom_int3] = 590;
					sem_special [ALL.pom_int2    ][ALL.pom_int3 - 1] = 41;
					sem_special [ALL.pom_int2    ][ALL.pom_int3 + 1] = 41;
						
				return true;
			}
		}

		return false;
	}


	///////////////////////////////////////////////////// 
	public static bool pridaj_knihu_ra_do_vyhier(float multi = 1f)
	{
		
		if(Button.BIG_MODE_pharaohs == true || Button.BIG_MODE_godsofegypt == true)
		{
			if(best_result_so_far == 0 && RANDOM_CAN_AWARD_THIS_MEGALINE_MODS(multi * 2.5f)  == true)
			{
					
					// Makes 1 to 5 placements of 591 at any position.
					ALL.pom_int9 = UnityEngine.Random.Range(1, 6);

					for(int i = 0; i < ALL.pom_int9; i ++)
					{
						ALL.pom_int2 = UnityEngine.Random.Range(1, 4 );
						ALL.pom_int3 = UnityEngine.Random.Range(0, SPIN_STRATEGY_REELS.current_reels_used );	

						sem_special [ALL.pom_int2][ALL.pom_int3] = 591;
					}
						
				return true;
			}
		}

		return false;
	}

	///////////////////////////////////////////////////// 
	public static bool pridaj_piratsku_vlajku_do_vyhier(float multi = 1f)
	{
		
		if(Button.BIG_MODE_pirates == true && best_result_so_far == 0 && RANDOM_CAN_AWARD_THIS_MEGALINE_MODS(multi * 5f)  == true)
		{
			
			// Draws 1 to 5 placements, but the loop stops at 3. So a single placement has a 20%
			// chance, two placements 20%, and three placements 60%.
			ALL.pom_int9 = UnityEngine.Random.Range(1, 6);

			for(int i = 0; i < ALL.pom_int9 && i < 3; i ++)
			{
				ALL.pom_int2 = UnityEngine.Random.Range(1, 4 );
				ALL.pom_int3 = UnityEngine.Random.Range(0, SPIN_STRATEGY_REELS.current_reels_used );	

				sem_special [ALL.pom_int2][ALL.pom_int3] = 592;
			}
						
			return true;
		}

		return false;
	}

	///////////////////////////////////////////////////// 
	public static bool pridaj_eagle_do_vyhier(float multi = 1f)
	{
		
		if(Button.BIG_MODE_vegas == true && best_result_so_far == 0 && RANDOM_CAN_AWARD_THIS_MEGALINE_MODS(multi * 2f)  == true)
		{
			

					// Writes a 2×2 block with 593 in the top-left and 41 in the other three cells.
					// The row is 1 or 2 and the reel is at most n - 2.
					ALL.pom_int2 = UnityEngine.Random.Range(1, 3 );
					ALL.pom_int3 = UnityEngine.Random.Range(0, SPIN_STRATEGY_REELS.current_reels_used - 1 );	 // - 1


					sem_special [ALL.pom_int2][ALL.pom_int3] = 593;
					
					sem_special [ALL.pom_int2 + 1][ALL.pom_int3] = 41;
					sem_special [ALL.pom_int2    ][ALL.pom_int3 + 1] = 41;
					sem_special [ALL.pom_int2 + 1][ALL.pom_int3 + 1] = 41;
						
			return true;
		}

		return false;
	}

	///////////////////////////////////////////////////// 
	public static bool pridaj_casino_jetton_do_vyhier(float multi = 1f)
	{
		
		if(Button.BIG_MODE_vegas == true && best_result_so_far == 0 && RANDOM_CAN_AWARD_THIS_MEGALINE_MODS(multi * 4f)  == true)
		{
			
			// Draws 1 to 11 and redraws once if the result is 5 or more, which makes small counts
			// likelier. Each value from 1 to 4 has chance 18/121. Each value from 5 to 11 has
			// chance 7/121.
			ALL.pom_int9 = UnityEngine.Random.Range(1, 12);
			if(ALL.pom_int9 >= 5)  ALL.pom_int9 = UnityEngine.Random.Range(1, 12);

			for(int i = 0; i < ALL.pom_int9; i ++)
			{
				ALL.pom_int2 = UnityEngine.Random.Range(1, 4 );
				ALL.pom_int3 = UnityEngine.Random.Range(0, SPIN_STRATEGY_REELS.current_reels_used );	

				sem_special [ALL.pom_int2][ALL.pom_int3] = 594;
			}
						
			return true;
		}

		return false;
	}

	///////////////////////////////// multipliers effect
	public static bool pridaj_apache_do_vyhier(float multi = 1f)
	{
		
		if(Button.BIG_MODE_amazon_tribe == true && best_result_so_far == 0 && RANDOM_CAN_AWARD_THIS_MEGALINE_MODS(3f * multi)  == true)
		{
			
			// Draws 1 to 9 and redraws once if the result is 5 or more. Each value from 1 to 4
			// ends with chance 14/81, and each value from 5 to 9 with 5/81.
			ALL.pom_int9 = UnityEngine.Random.Range(1, 10);
			if(ALL.pom_int9 >= 5)  ALL.pom_int9 = UnityEngine.Random.Range(1, 10);

			for(int i = 0; i < ALL.pom_int9; i ++)
			{
				ALL.pom_int2 = UnityEngine.Random.Range(1, 4 );
				ALL.pom_int3 = UnityEngine.Random.Range(0, SPIN_STRATEGY_REELS.current_reels_used );	

				sem_special [ALL.pom_int2][ALL.pom_int3] = 595;
			}
						
			return true;
		}

		return false;
	}

	////////////
	public void reset_visual_win_lines_COMPLETE_invoker()
	{
		// Invoke looks the method up by name after 0.5 seconds, so the string must match the
		// method's name exactly.
		Invoke("reset_visual_win_lines_COMPLETE", 0.5f);
	}


	///////////////////////////////////////////////////
	public void reset_visual_win_lines_COMPLETE()
	{
		// Resets saved_lines_index first. The three clean-up calls then go to the instance held in
		// ALL.SLOTS_LINK, not necessarily to this one.
		saved_lines_index = 0;
		ALL.SLOTS_LINK.close_last_GENERIC_LINES_FULL();
		ALL.SLOTS_LINK.destroy_reward();
		ALL.SLOTS_LINK.cancel_repeat();
	}


	///////////////////////////////////////////////////
	public static float spocti(string s, char c)
	{
		// Counts how many characters in s equal c and returns the count as a float. For example,
		// "aab" with 'a' gives 2.
		float cnt = 0;
		for (int i=0; i < s.Length; i++)
			if (s[i] == c)
				cnt++;
		return cnt;
	}
	
}
