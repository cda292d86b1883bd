/*
 * Holds serializable animal state data: a name and an animator bool for each state. Idle states
 * add a random duration range and a selection weight, and movement states add a time limit and
 * speeds.
 */
using UnityEngine;

namespace LowPolyAnimalPack
{
	[System.Serializable]
	public class AnimalState
	{
		public string stateName = "New State";
		public string animationBool = string.Empty;
	}

    [System.Serializable]
    public class IdleState : AnimalState
    {
        public float minStateTime = 20f;
        public float maxStateTime = 40f;

        [Tooltip("Chance of it choosing this state, in comparion to other state weights.")]
        public int stateWeight = 20;
    }

    [System.Serializable]
    public class MovementState : AnimalState
    {
        public float maxStateTime = 40f;
        public float moveSpeed = 3f;
        public float turnSpeed = 120f;
    }
}
