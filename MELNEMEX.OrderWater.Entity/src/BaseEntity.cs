/*
 * Empty serializable base class of FollowInfo, PatientCaseInfo, PatientInfo, RegistrationInfo and
 * ReviewInfo.
 */
using System;

namespace MELNEMEX.OrderWater.Entity
{
	/// <summary>
	/// 基类
	/// </summary>
	[Serializable]
	public class BaseEntity
	{
		public BaseEntity()
		{
		}
	}
}
