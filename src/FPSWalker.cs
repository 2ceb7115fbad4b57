/*
 * Moves a CharacterController each physics step from the horizontal and vertical input axes,
 * turned to the object's facing, with jumping and constant downward gravity.
 */
using System;
using UnityEngine;

	[RequireComponent(typeof(CharacterController))]
	[Serializable]
	public class FPSWalker : MonoBehaviour
	{
		public float speed;

		public float jumpSpeed;

		public float gravity;

		private Vector3 moveDirection;

		private bool grounded;

		public FPSWalker()
		{
			speed = 6f;
			jumpSpeed = 8f;
			gravity = 20f;
			moveDirection = Vector3.zero;
		}

		public virtual void FixedUpdate()
		{
			// Steering and jumping are read only when the last Move touched ground; in the air the
			// previous velocity carries on and only gravity changes it.
			if (grounded)
			{
				moveDirection = new Vector3(Input.GetAxis("Horizontal"), 0f, Input.GetAxis("Vertical"));
				moveDirection = transform.TransformDirection(moveDirection);
				moveDirection *= speed;
				if (Input.GetButton("Jump"))
				{
					moveDirection.y = jumpSpeed;
				}
			}
			moveDirection.y = moveDirection.y - gravity * Time.deltaTime;
			CharacterController characterController = (CharacterController)GetComponent(typeof(CharacterController));
			CollisionFlags collisionFlags = characterController.Move(moveDirection * Time.deltaTime);
			// This step's ground contact decides whether input is read next step.
			grounded = (collisionFlags & CollisionFlags.Below) != 0;
		}
	}
