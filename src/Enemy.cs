/*
 * Adjusts the draw order and the speed of objects that touch this object's trigger. On entry, an
 * object tagged "man" gets 0.5 added to its enemyMovement speed, unless this object is itself
 * named "man". While an "enemy" or "man" object overlaps, changelayer shifts the sorting order of
 * that object's child sprites by 7: up when this object is higher on screen, down otherwise.
 * checkChangeSprite records the shift, and on exit the same five-level child walk takes the shift
 * back and clears the flag. OnTriggerStay2D must therefore set the flag before OnTriggerExit2D can
 * undo anything.
 */
using UnityEngine;

public class Enemy : MonoBehaviour {
	/// <summary>
	/// One flag covers every overlap at once. After any overlap sets it, no other object is shifted
	/// until an "enemy" or "man" object exits and clears it, so at most one shift is held at a
	/// time.
	/// </summary>
	public bool checkChangeSprite;
	public int numClick;
	public int num_pow_enemy;
	// Use this for initialization
	void Start () {
		
	}

	// Update is called once per frame
	void Update () {
		
	}
	void OnTriggerEnter2D(Collider2D coll){
		// An object named "man" never speeds others up. Every new entry adds 0.5 again, so the
		// speed grows with each contact: for example, 1.0 becomes 2.0 after two entries.
		if(this.name !="man"){
			if ( coll.gameObject.tag == "man"){
				// The entering object must carry enemyMovement; if it does not, GetComponent
				// returns null and the addition throws.
				coll.gameObject.GetComponent<enemyMovement>().speed += 0.5f;
			}
		}
	}
	
	/// <summary>
	/// Runs every physics step while the overlap lasts; the other object's order is shifted by +7
	/// or -7 once, and checkChangeSprite marks that the shift is applied.
	/// </summary>
	void OnTriggerStay2D(Collider2D coll){
		if( coll.gameObject.tag == "enemy"){
			// If this object's y is greater, the other object gets +7, and a higher sortingOrder
			// draws on top. Equal or lower y takes the else branch and gives -7.
			if(transform.position.y > coll.gameObject.transform.position.y){
				if(checkChangeSprite == false){
					changelayer(coll.gameObject,7);
					checkChangeSprite = true;
				}
			}else{
				if(checkChangeSprite == false){
					changelayer(coll.gameObject,-7);
					checkChangeSprite = true;
				}
			}
		}
		// An object tagged "man" is shifted by the same rule as an enemy, and both share the same
		// flag.
		if(coll.gameObject.tag == "man"){
			if(transform.position.y > coll.gameObject.transform.position.y){
				if(checkChangeSprite == false){
					changelayer(coll.gameObject,7);
					checkChangeSprite = true;
				}
			}else{
				if(checkChangeSprite == false){
					changelayer(coll.gameObject,-7);
					checkChangeSprite = true;
				}
			}
		}
	}

	/// <summary>
	/// The order is undone when checkChangeSprite is true, meaning the shift of 7 is still applied;
	/// after that the flag is cleared.
	/// </summary>
	void OnTriggerExit2D(Collider2D coll){
		if( coll.gameObject.tag == "enemy"){
			// The undo direction is chosen from the positions at exit time, so it cancels the
			// earlier shift only if the same object is still the higher one. For example, +7 added
			// while above and 7 taken away while still above leaves the order unchanged.
			if(transform.position.y > coll.gameObject.transform.position.y){
				if(checkChangeSprite == true){
					// This is the same five-level walk as changelayer, with the value fixed at 7.
					// The root object's own renderer is left unchanged.
					foreach(Transform child_1 in coll.gameObject.transform){
						SpriteRenderer spRe_0 = child_1.gameObject.GetComponent<SpriteRenderer>();
						spRe_0.sortingOrder -= 7;
						foreach(Transform child_2 in child_1){
							SpriteRenderer spRe_1 = child_2.gameObject.GetComponent<SpriteRenderer>();
							spRe_1.sortingOrder -= 7;
							foreach(Transform child_3 in child_2){
								SpriteRenderer spRe_2 = child_3.gameObject.GetComponent<SpriteRenderer>();
								spRe_2.sortingOrder -= 7;
								foreach(Transform child_4 in child_3){
									SpriteRenderer spRe_3 = child_4.gameObject.GetComponent<SpriteRenderer>();
									spRe_3.sortingOrder -= 7;
									foreach(Transform child_7 in child_4){
										SpriteRenderer spRe_6 = child_7.gameObject.GetComponent<SpriteRenderer>();
										spRe_6.sortingOrder -= 7;
									}
								}
							}
						}
					}
					// The flag is cleared only after a shift is taken back. When the flag is
					// false, the exit changes nothing.
					checkChangeSprite = false;
				}
			}else{
				if(checkChangeSprite == true){
					foreach(Transform child_1 in coll.gameObject.transform){
						SpriteRenderer spRe_0 = child_1.gameObject.GetComponent<SpriteRenderer>();
						spRe_0.sortingOrder += 7;
						foreach(Transform child_2 in child_1){
							SpriteRenderer spRe_1 = child_2.gameObject.GetComponent<SpriteRenderer>();
							spRe_1.sortingOrder += 7;
							foreach(Transform child_3 in child_2){
								SpriteRenderer spRe_2 = child_3.gameObject.GetComponent<SpriteRenderer>();
								spRe_2.sortingOrder += 7;
								foreach(Transform child_4 in child_3){
									SpriteRenderer spRe_3 = child_4.gameObject.GetComponent<SpriteRenderer>();
									spRe_3.sortingOrder += 7;
									foreach(Transform child_7 in child_4){
										SpriteRenderer spRe_6 = child_7.gameObject.GetComponent<SpriteRenderer>();
										spRe_6.sortingOrder += 7;
									}
								}
							}
						}
					}
					checkChangeSprite = false;
				}
			}
		}
		// A "man" object is restored by the same rule as an enemy.
		if(coll.gameObject.tag == "man"){
			if(transform.position.y > coll.gameObject.transform.position.y){
				if(checkChangeSprite == true){
					foreach(Transform child_1 in coll.gameObject.transform){
						SpriteRenderer spRe_0 = child_1.gameObject.GetComponent<SpriteRenderer>();
						spRe_0.sortingOrder -= 7;
						foreach(Transform child_2 in child_1){
							SpriteRenderer spRe_1 = child_2.gameObject.GetComponent<SpriteRenderer>();
							spRe_1.sortingOrder -= 7;
							foreach(Transform child_3 in child_2){
								SpriteRenderer spRe_2 = child_3.gameObject.GetComponent<SpriteRenderer>();
								spRe_2.sortingOrder -= 7;
								foreach(Transform child_4 in child_3){
									SpriteRenderer spRe_3 = child_4.gameObject.GetComponent<SpriteRenderer>();
									spRe_3.sortingOrder -= 7;
									foreach(Transform child_7 in child_4){
										SpriteRenderer spRe_6 = child_7.gameObject.GetComponent<SpriteRenderer>();
										spRe_6.sortingOrder -= 7;
									}
								}
							}
						}
					}
					checkChangeSprite = false;
				}
			}else{
				if(checkChangeSprite == true){
					foreach(Transform child_1 in coll.gameObject.transform){
						SpriteRenderer spRe_0 = child_1.gameObject.GetComponent<SpriteRenderer>();
						spRe_0.sortingOrder += 7;
						foreach(Transform child_2 in child_1){
							SpriteRenderer spRe_1 = child_2.gameObject.GetComponent<SpriteRenderer>();
							spRe_1.sortingOrder += 7;
							foreach(Transform child_3 in child_2){
								SpriteRenderer spRe_2 = child_3.gameObject.GetComponent<SpriteRenderer>();
								spRe_2.sortingOrder += 7;
								foreach(Transform child_4 in child_3){
									SpriteRenderer spRe_3 = child_4.gameObject.GetComponent<SpriteRenderer>();
									spRe_3.sortingOrder += 7;
									foreach(Transform child_7 in child_4){
										SpriteRenderer spRe_6 = child_7.gameObject.GetComponent<SpriteRenderer>();
										spRe_6.sortingOrder += 7;
									}
								}
							}
						}
					}
					checkChangeSprite = false;
				}
			}
		}
	}

	/// <summary>
	/// Adds val to the sortingOrder of every descendant down to five levels below coll, but not to
	/// coll itself; children deeper than that are skipped. Each visited child must have a
	/// SpriteRenderer, because a missing one makes GetComponent return null and the addition throw.
	/// </summary>
	void changelayer(GameObject coll, int val){
		foreach(Transform child_1 in coll.gameObject.transform){
			SpriteRenderer spRe_0 = child_1.gameObject.GetComponent<SpriteRenderer>();
			spRe_0.sortingOrder += val;
			foreach(Transform child_2 in child_1){
				SpriteRenderer spRe_1 = child_2.gameObject.GetComponent<SpriteRenderer>();
				spRe_1.sortingOrder += val;
				foreach(Transform child_3 in child_2){
					SpriteRenderer spRe_2 = child_3.gameObject.GetComponent<SpriteRenderer>();
					spRe_2.sortingOrder += val;
					foreach(Transform child_4 in child_3){
						SpriteRenderer spRe_3 = child_4.gameObject.GetComponent<SpriteRenderer>();
						spRe_3.sortingOrder += val;
						foreach(Transform child_7 in child_4){
							SpriteRenderer spRe_6 = child_7.gameObject.GetComponent<SpriteRenderer>();
							spRe_6.sortingOrder += val;
						}
					}
				}
			}
		}
	}
}
