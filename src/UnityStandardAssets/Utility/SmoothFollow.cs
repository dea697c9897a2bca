/*
 * Makes this object trail a target from behind and above, orbiting it and looking at it. Start
 * picks the target once, from the timer_1 object found in the scene. LateUpdate then eases the
 * camera's yaw and height toward the target every frame, after the target has moved.
 */
using System;

namespace UnityStandardAssets.Utility
{
	public class SmoothFollow : UnityEngine.MonoBehaviour
	{
		public UnityEngine.GameObject car;

		public UnityEngine.GameObject prado;

		[UnityEngine.SerializeField]
		private UnityEngine.Transform target;

		[UnityEngine.SerializeField]
		private float distance = 10f;

		[UnityEngine.SerializeField]
		private float height = 5f;

		[UnityEngine.SerializeField]
		private float rotationDamping;

		[UnityEngine.SerializeField]
		private float heightDamping;

		private void Start()
		{
			// If both objects are active, the prado check runs second and its target wins.
			if (this.car.active)
			{
				this.target = UnityEngine.Object.FindObjectOfType<timer_1>().car;
			}
			if (this.prado.active)
			{
				this.target = UnityEngine.Object.FindObjectOfType<timer_1>().prado;
			}
		}

		private void LateUpdate()
		{
			// Nothing moves until a target is set.
			if (!this.target)
			{
				return;
			}
			float wantedRotationAngle = this.target.eulerAngles.y;
			float wantedHeight = this.target.position.y + this.height;
			float currentRotationAngle = base.transform.eulerAngles.y;
			float currentHeight = base.transform.position.y;
			// The blend fraction is damping times frame time: with damping 3 at 0.02 s, the gap
			// closes by 6% per frame.
			currentRotationAngle = UnityEngine.Mathf.LerpAngle(currentRotationAngle, wantedRotationAngle, this.rotationDamping * UnityEngine.Time.deltaTime);
			currentHeight = UnityEngine.Mathf.Lerp(currentHeight, wantedHeight, this.heightDamping * UnityEngine.Time.deltaTime);
			UnityEngine.Quaternion currentRotation = UnityEngine.Quaternion.Euler(0f, currentRotationAngle, 0f);
			base.transform.position = this.target.position;
			// Only yaw is damped, so the offset is the distance along the blended heading, placing
			// the camera behind the target.
			base.transform.position -= currentRotation * UnityEngine.Vector3.forward * this.distance;
			// Only the height is replaced, keeping x and z from the offset step.
			base.transform.position = new UnityEngine.Vector3(base.transform.position.x, currentHeight, base.transform.position.z);
			base.transform.LookAt(this.target);
		}
	}
}
