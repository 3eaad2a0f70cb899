/*
 * Holds HP, starting at 100; ApplyDamage subtracts each amount with no lower bound.
 */
using UnityEngine;

public class VictimsDmgManager : MonoBehaviour {
	public int HP = 100;

	public void ApplyDamage(int damage)
	{
		HP -= damage;
	}
}
