/*
 * Exposes two inspector-assigned transforms of a battle unit, one for attacking and one for being
 * hit.
 */
using UnityEngine;

public class BattleUnit : MonoBehaviour {

    [SerializeField]
    Transform _attackPoint;

    [SerializeField]
    Transform _beInjuredPoint;

    public Transform GetAttackPoint()
    {
        return _attackPoint;
    }

    public Transform GetBeInjuredPoint()
    {
        return _beInjuredPoint;
    }
}
