/*
 * Treats a click on inventory slot oldSlot as one step of a drag-and-drop: it drops the held item
 * into an empty slot, swaps it with the slot's item, or picks the slot's item up. The shared
 * fields getit and dragTheIcon mark whether an item is in hand, and dragiconNumber and dragIcon
 * hold that item. The value 9999 marks an empty slot in both IButtonItemNumber1 and
 * mind.inventorySlotNumber. Slots below 15 or above 24 take any item, while slots 15 to 24 are
 * equipment slots that accept only set item-number ranges. When an equipment slot changes, the
 * method sets mind.item_number to the item concerned, calls MakeArmor, SetArmorValues or
 * RemoveValues, and updates the weapon-mode flags on mind.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Boo.Lang.Runtime;
using UnityScript.Lang;

	public partial class Inventory_GUI_script : MonoBehaviour
	{
		/// <summary>
		/// When run as a coroutine, only the swap branch waits; the drop and pick-up branches
		/// finish in the frame that starts it.
		/// </summary>
		public IEnumerator DRAGDROP()
		{
			// swap and swapIcon keep the held item while the slot's current item is moved into the
			// drag state during a swap.
			int swap = 0;
			Texture2D swapIcon = null;
			// Drop branch: the slot is empty (9999) and an item is in hand. Slot contents are held
			// as untyped objects, so they are compared through RuntimeServices and unboxed with
			// UnboxInt32.
			if ( RuntimeServices.EqualityOperator(IButtonItemNumber1[oldSlot], 9999) && getit == true )
			{
				// Item 1318 dropped on slot 15 is drunk before the slot check runs. 1318 lies
				// outside slot 15's accepted range of 1100–1199, so it is not placed there and
				// nothing else in this branch runs.
				if ( oldSlot == 15 )
				{
					if ( dragiconNumber == 1318 )
					{
						this.DrinkPotion();
					}
				}				
				// Acceptance rules: slot 18 takes 600–799, slot 19 takes 400–499 and 800–999, slot
				// 23 takes 500–599, slot 15 takes 1100–1199, and slot 16 takes 1000–1099. Slots 17
				// and 21 take 1314–1317, 1324, 1325, 1328 and 1329, while slots 20 and 24 take
				// 1301, 1311–1313, 1322, 1323, 1326 and 1327. For example, item 850 passes on slot
				// 19 because 799 < 850 < 1000 but fails on slot 18. Slot 22 has no clause, so
				// nothing is ever dropped into it.
				if ( oldSlot < 15 || oldSlot > 24 || (oldSlot == 18 && (dragiconNumber > 599 && dragiconNumber < 800)) || (oldSlot == 19 && ((dragiconNumber > 399 && dragiconNumber < 500) || (dragiconNumber > 799 && dragiconNumber < 1000))) || (oldSlot == 23 && (dragiconNumber > 499 && dragiconNumber < 600)) || (oldSlot == 15 && (dragiconNumber > 1099 && dragiconNumber < 1200)) || (oldSlot == 16 && (dragiconNumber > 999 && dragiconNumber < 1100)) || ((oldSlot == 17 || oldSlot == 21) && ((dragiconNumber > 1313 && dragiconNumber < 1318) || dragiconNumber == 1324 || dragiconNumber == 1325 || dragiconNumber == 1328 || dragiconNumber == 1329)) || ((oldSlot == 20 || oldSlot == 24) && (dragiconNumber == 1301 || dragiconNumber == 1322 || dragiconNumber == 1323 || dragiconNumber == 1326 || dragiconNumber == 1327 || (dragiconNumber > 1310 && dragiconNumber < 1314))) )
				{
					AudioSource.PlayClipAtPoint(button_click_sound, this.transform.position, sampleVolume);
					// The slot is written in both the GUI array and mind.inventorySlotNumber;
					// every branch updates the two together.
					IButtonItemNumber1[oldSlot] = dragiconNumber;
					mind.inventorySlotNumber[oldSlot] = dragiconNumber;
					IButtonIcon1[oldSlot] = dragIcon;
					IButtonUsed1[oldSlot] = true;
					// Clearing getit and dragTheIcon ends the drag, so the next click on a filled
					// slot takes the pick-up path.
					getit = false;
					dragTheIcon = false;
					// mind.item_number is set to the item concerned before each MakeArmor,
					// SetArmorValues or RemoveValues call below.
					mind.item_number = dragiconNumber;
					// Slot 15 builds with MakeArmor(3) and slot 16 with MakeArmor(4); slots 17,
					// 20, 21 and 24 only update armor values.
					if (oldSlot == 15)
					{
						this.MakeArmor(3);
						this.SetArmorValues("armor");
					}
					if (oldSlot == 16)
					{
						this.MakeArmor(4);
						this.SetArmorValues("armor");
					}
					if (oldSlot == 17 || oldSlot == 20 || oldSlot == 21 || oldSlot == 24)
					{
						this.SetArmorValues("armor");
					}
					// The shield model is built only in sword mode, but iUseAShield is set
					// regardless so that later weapon changes can add or remove the shield.
					if (oldSlot == 23)
					{
						if ( mind.playerAtSword == true )
						{
							this.MakeArmor(2);
							this.SetArmorValues("armor");
						}
						this.iUseAShield = true;
					}
					// Melee slot: 400–499 is the sword kind (MakeArmor(1)), 800–899 the staff
					// (MakeArmor(7)) and 900–999 the hammer (MakeArmor(8)). The model is changed
					// only while the player is in a melee mode.
					if (oldSlot == 19)
					{
						if (mind.playerAtSword == true || mind.playerAtStaff == true || mind.playerAtHammer == true)
						{
							mind.pChange = true;
							if (dragiconNumber > 399 && dragiconNumber < 500)
							{
								// Returning to a sword after a shieldless weapon, while a shield
								// is held, first rebuilds the shield from slot 23's item.
								if ( iUseAShieldlessWeapon == true && iUseAShield == true)
								{
									mind.item_number = RuntimeServices.UnboxInt32((IButtonItemNumber1[23]));
									this.MakeArmor(2);
									this.SetArmorValues("armor");
								}
								mind.item_number = dragiconNumber;
								this.MakeArmor(1);
							}
							if (dragiconNumber > 799 && dragiconNumber < 900)
							{
								// A staff or hammer equipped with a shield in sword mode removes
								// the shield's values, after which item_number is set back to the
								// weapon.
								if (iUseAShield == true && mind.playerAtSword == true)
								{
									mind.item_number = RuntimeServices.UnboxInt32((IButtonItemNumber1[23]));
									mind.destroyShieldWeapon = true;
									this.RemoveValues("armor");
								}
								mind.item_number = dragiconNumber;
								this.MakeArmor(7);
							}
							if (dragiconNumber > 899 && dragiconNumber < 1000)
							{
								if (iUseAShield == true && mind.playerAtSword == true)
								{
									mind.item_number = RuntimeServices.UnboxInt32((IButtonItemNumber1[23]));
									mind.destroyShieldWeapon = true;
									this.RemoveValues("armor");
								}
								mind.item_number = dragiconNumber;
								this.MakeArmor(8);
							}
						}
						// The p* flags and iUseAShieldlessWeapon are updated even outside melee
						// mode. They record the equipped kind, which the slot 18 pick-up path
						// reads to restore melee gear.
						if ( dragiconNumber > 399 && dragiconNumber < 500 )
						{
							iUseAShieldlessWeapon = false;
							mind.pSword = true;
							mind.pStaff = false;
							mind.pHammer = false;
						}
						if ( dragiconNumber > 799 && dragiconNumber < 900 )
						{
							iUseAShieldlessWeapon = true;
							mind.pSword = false;
							mind.pStaff = true;
							mind.pHammer = false;
						}
						if ( dragiconNumber > 899 && dragiconNumber < 1000 )
						{
							iUseAShieldlessWeapon = true;
							mind.pSword = false;
							mind.pStaff = false;
							mind.pHammer = true;
						}
						mind.item_number = dragiconNumber;
						iUseAMeleeWeapon = true;
						if (mind.playerAtSword == true || mind.playerAtStaff == true || mind.playerAtHammer == true)
						{
							this.SetArmorValues("melee");
						}
					}
					// Ranged slot: 600–699 sets the crossbow flags and MakeArmor(5), and 700–799
					// sets the bow flags and MakeArmor(6).
					if (oldSlot == 18)
					{
						if (mind.playerAtXBow == true || mind.playerAtBow == true)
						{
							mind.pChange = true;
							if ( dragiconNumber > 599 && dragiconNumber < 700 )
							{
								this.MakeArmor(5);
								this.SetArmorValues("dist");
							}
							if ( dragiconNumber > 699 && dragiconNumber < 800 )
							{
								this.MakeArmor(6);
								this.SetArmorValues("dist");
							}
						}
						if ( dragiconNumber > 599 && dragiconNumber < 700 )
						{
							mind.pXBow = true;
							mind.pBow = false;
							mind.showarrows = 1;
						}
						if ( dragiconNumber > 699 && dragiconNumber < 800 )
						{
							mind.pXBow = false;
							mind.pBow = true;
							mind.showarrows = 1;
						}
						this.iUseADistWeapon = true;
						mind.playerHasDist = true;
						// Slot 22's icon mirrors whether slot 18 holds a ranged weapon; it is set
						// here and reset to emptyIcon when that weapon leaves.
						IButtonIcon1[22] = casherIcon;
					}
					// Ends the coroutine so the swap and pick-up code below cannot also run for
					// this click.
					yield break;
				}
			}
			
			// The else below pairs with the inner getit test, not with this one. A filled slot
			// with an item in hand swaps, a filled slot with nothing in hand picks up, and an
			// empty slot whose drop was refused does nothing.
			if ( RuntimeServices.EqualityOperator(IButtonItemNumber1[oldSlot], 9999) == false)
			if ( getit == true )
			{
				// Here slot 15 also drinks items 1319 and 1320; none of the three is in slot 15's
				// range, so the swap is then refused.
				if ( oldSlot == 15 )
				{
					if ( dragiconNumber == 1318 || dragiconNumber == 1319 || dragiconNumber == 1320 )
					{
						this.DrinkPotion();
					}
				}
				
				// Same slot rules as the drop branch.
				if ( oldSlot < 15 || oldSlot > 24 || (oldSlot == 18 && (dragiconNumber > 599 && dragiconNumber < 800)) || (oldSlot == 19 && ((dragiconNumber > 399 && dragiconNumber < 500) || (dragiconNumber > 799 && dragiconNumber < 1000))) || (oldSlot == 23 && (dragiconNumber > 499 && dragiconNumber < 600)) || (oldSlot == 15 && (dragiconNumber > 1099 && dragiconNumber < 1200)) || (oldSlot == 16 && (dragiconNumber > 999 && dragiconNumber < 1100)) || ((oldSlot == 17 || oldSlot == 21) && ((dragiconNumber > 1313 && dragiconNumber < 1318) || dragiconNumber == 1324 || dragiconNumber == 1325 || dragiconNumber == 1328 || dragiconNumber == 1329)) || ((oldSlot == 20 || oldSlot == 24) && (dragiconNumber == 1301 || dragiconNumber == 1322 || dragiconNumber == 1323 || dragiconNumber == 1326 || dragiconNumber == 1327 || (dragiconNumber > 1310 && dragiconNumber < 1314))) )
				{
					AudioSource.PlayClipAtPoint(button_click_sound, this.transform.position, sampleVolume);
					// Example: holding 450 over slot 19 that contains 850. swap becomes 450 and
					// the hand takes 850, then the staff is removed. After the wait, 450 goes into
					// the slot and is built with MakeArmor(1).
					swap = dragiconNumber;
					swapIcon = dragIcon;
					dragiconNumber = RuntimeServices.UnboxInt32((IButtonItemNumber1[oldSlot]));
					dragIcon = (Texture2D) IButtonIcon1[oldSlot];
					mind.item_number = dragiconNumber;
					// Teardown of the outgoing item matches the pick-up branch, but the slot keeps
					// its old value and IButtonUsed1 is left untouched.
					if (oldSlot == 15)
					{
						mind.destroyHelmetWeapon = true;
						this.RemoveValues("armor");
					}
					if (oldSlot == 16)
					{
						mind.destroyArmorWeapon = true;
						this.RemoveValues("armor");
					}
					if (oldSlot == 17 || oldSlot == 20 || oldSlot == 21 || oldSlot == 24) {
						this.RemoveValues("armor");
					}
					if ( oldSlot == 23 && mind.playerAtSword == true)
					{
						mind.destroyShieldWeapon = true;
						this.RemoveValues("armor");
					}
					if ( oldSlot == 19 ) {
						if ( mind.playerAtSword == true || mind.playerAtStaff == true || mind.playerAtHammer == true)
						{
							mind.destroyMeleeWeapon = true;
							this.RemoveValues("melee");
							// Leaving a staff or hammer while a shield is held rebuilds the
							// shield.
							if (mind.playerAtSword == false && iUseAShield == true)
							{
								mind.item_number = RuntimeServices.UnboxInt32((IButtonItemNumber1[23]));
								this.MakeArmor(2);
								this.SetArmorValues("armor");
								iUseAShieldlessWeapon = false;
							}
						}
					}
					if (oldSlot == 18)
					{
						if (mind.playerAtXBow == true || mind.playerAtBow == true)
						{
							mind.destroyDistWeapon = true;
							this.RemoveValues("dist");
							mind.showarrows = 0;
							IButtonIcon1[22] = emptyIcon;
						}
					}
					// The removals above stay in place for at least 0.1 seconds of game time
					// before the incoming item is equipped.
					yield return new WaitForSeconds(0.1f);
					IButtonItemNumber1[oldSlot] = swap;
					mind.inventorySlotNumber[oldSlot] = swap;
					IButtonIcon1[oldSlot] = swapIcon;
					// getit and dragTheIcon stay true, so the slot's former item remains in hand
					// for the next drop.
					getit = true;
					dragTheIcon = true;
					mind.item_number = swap;
					if (oldSlot == 15)
					{
						this.MakeArmor(3);
						this.SetArmorValues("armor");
					}
					if (oldSlot == 16)
					{
						this.MakeArmor(4);
						this.SetArmorValues("armor");
					}
					if (oldSlot == 17 || oldSlot == 20 || oldSlot == 21 || oldSlot == 24)
					{
						this.SetArmorValues("armor");
					}
					if ( oldSlot == 23)
					{
						if ( mind.playerAtSword == true)
						{
							this.MakeArmor(2);
							this.SetArmorValues("armor");
						}
					}
					if (oldSlot == 19)
					{
						if (mind.playerAtSword == true || mind.playerAtStaff == true || mind.playerAtHammer == true)
						{
							mind.pChange = true;
							if ( swap > 399 && swap < 500 )
							{
								this.MakeArmor(1);
								this.SetArmorValues("melee");
							}
							if ( swap > 799 && swap < 900 )
							{
								// Here a held shield is removed for a staff or hammer without the
								// sword-mode test used in the drop branch.
								if (iUseAShield == true)
								{
									mind.item_number = RuntimeServices.UnboxInt32((IButtonItemNumber1[23]));
									mind.destroyShieldWeapon = true;
									this.RemoveValues("armor");
									mind.item_number = swap;
								}
								this.MakeArmor(7);
								this.SetArmorValues("melee");
							}
							if ( swap > 899 && swap < 1000 )
							{
								if (iUseAShield == true)
								{
									mind.item_number = RuntimeServices.UnboxInt32((IButtonItemNumber1[23]));
									mind.destroyShieldWeapon = true;
									this.RemoveValues("armor");
									mind.item_number = swap;
								}
								this.MakeArmor(8);
								this.SetArmorValues("melee");
							}
						}
						if (swap > 399 && swap < 500)
						{
							iUseAShieldlessWeapon = false;
							mind.pSword = true;
							mind.pStaff = false;
							mind.pHammer = false;
						}
						if (swap > 799 && swap < 900)
						{
							iUseAShieldlessWeapon = true;
							mind.pSword = false;
							mind.pStaff = true;
							mind.pHammer = false;
						}
						if (swap > 899 && swap < 1000)
						{
							iUseAShieldlessWeapon = true;
							mind.pSword = false;
							mind.pStaff = false;
							mind.pHammer = true;
						}
					}
					if (oldSlot == 18)
					{
						if (mind.playerAtXBow == true || mind.playerAtBow == true)
						{
							if ( swap > 599 && swap < 700 )
							{
								this.MakeArmor(5);
								this.SetArmorValues("dist");
							}
							if ( swap > 699 && swap < 800 )
							{
								this.MakeArmor(6);
								this.SetArmorValues("dist");
							}
							mind.pChange = true;
						}
						if ( swap > 599 && swap < 700 )
						{
							mind.pXBow = true;
							mind.pBow = false;
							mind.showarrows = 1;
						}
						if ( swap > 699 && swap < 800 )
						{
							mind.pXBow = false;
							mind.pBow = true;
							mind.showarrows = 1;
						}
						IButtonIcon1[22] = casherIcon;
					}
				}
			}
			else
			{
				// Pick-up branch: the slot is filled and nothing is in hand. The slot's item moves
				// into the drag state, and the slot is marked empty with 9999 and emptyIcon.
				AudioSource.PlayClipAtPoint(this.button_click_sound, this.transform.position, sampleVolume);
				dragiconNumber = RuntimeServices.UnboxInt32((IButtonItemNumber1[oldSlot]));
				dragIcon = (Texture2D) IButtonIcon1[oldSlot];
				IButtonItemNumber1[oldSlot] = 9999;
				mind.inventorySlotNumber[oldSlot] = 9999;
				IButtonIcon1[oldSlot] = emptyIcon;
				IButtonUsed1[oldSlot] = false;
				getit = true;
				dragTheIcon = true;
				mind.item_number = dragiconNumber;
				if (oldSlot == 15)
				{
					mind.destroyHelmetWeapon = true;
					this.RemoveValues("armor");
				}
				if (oldSlot == 16)
				{
					mind.destroyArmorWeapon = true;
					this.RemoveValues("armor");
				}
				if (oldSlot == 17 || oldSlot == 20 || oldSlot == 21 || oldSlot == 24)
				{
					this.RemoveValues("armor");
				}
				if (oldSlot == 23)
				{
					if (mind.playerAtSword == true)
					{
						mind.destroyShieldWeapon = true;
						this.RemoveValues("armor");
					}
					// iUseAShield is cleared even outside sword mode, where no shield model was
					// built.
					iUseAShield = false;
				}
				if (oldSlot == 19)
				{
					if (mind.playerAtSword == true || mind.playerAtStaff == true || mind.playerAtHammer == true)
					{
						this.RemoveValues("melee");
						mind.destroyMeleeWeapon = true;
						if (mind.playerAtSword == false && iUseAShield == true)
						{
							mind.item_number = RuntimeServices.UnboxInt32((IButtonItemNumber1[23]));
							this.MakeArmor(2);
							this.SetArmorValues("armor");
						}
					}
					// With the melee slot emptied, the mode falls back to sword with no melee
					// weapon, and iUseAMeleeWeapon records that the slot is empty.
					mind.playerAtSword = true;
					mind.playerAtStaff = false;
					mind.playerAtHammer = false;
					mind.pSword = true;
					mind.pStaff = false;
					mind.pHammer = false;
					iUseAShieldlessWeapon = false;
					iUseAMeleeWeapon = false;
					mind.pChange = true;
				}
				if (oldSlot == 18)
				{
					// If the player was in a ranged mode, the melee gear is rebuilt from slot 19's
					// item according to the stored pSword, pStaff or pHammer kind. In sword mode,
					// the shield is rebuilt as well.
					if (mind.playerAtXBow == true || mind.playerAtBow == true)
					{
						this.RemoveValues("dist");
						mind.destroyDistWeapon = true;
						if (mind.pSword == true)
						{
							mind.playerAtSword = true;
							if ( RuntimeServices.EqualityOperator(IButtonItemNumber1[19], 9999) == false )
							{
								mind.item_number = RuntimeServices.UnboxInt32((IButtonItemNumber1[19]));
								this.MakeArmor(1);
								this.SetArmorValues("melee");
							}
							if (iUseAShield == true)
							{
								mind.item_number = RuntimeServices.UnboxInt32((IButtonItemNumber1[23]));
								this.MakeArmor(2);
								this.SetArmorValues("armor");
							}
						}
						if (mind.pStaff == true)
						{
							mind.item_number = RuntimeServices.UnboxInt32((IButtonItemNumber1[19]));
							mind.playerAtStaff = true;
							this.MakeArmor(7);
							this.SetArmorValues("melee");
						}
						if (mind.pHammer == true)
						{
							mind.item_number = RuntimeServices.UnboxInt32((IButtonItemNumber1[19]));
							mind.playerAtHammer = true;
							this.MakeArmor(8);
							this.SetArmorValues("melee");
						}
					}
					// Besides the ranged flags, this clears the target flag and every combat-click
					// flag, and sets pChange true as the other mode changes do.
					mind.pXBow = false;
					mind.pBow = false;
					mind.playerAtBow = false;
					mind.playerAtXBow = false;
					iUseADistWeapon = false;
					mind.playerHasDist = false;
					mind.enemyAtTarget = false;
					mind.combatClickAttack = false;
					mind.combatClickWalk = false;
					mind.combatClickDistance = false;
					mind.combatClickMagic = false;
					IButtonIcon1[22] = emptyIcon;
					mind.showarrows = 0;
					mind.pChange = true;
				}
			}
		}
	}
