/*
 * Checks the Registration DAL on a fresh database: the insert, find and update round trip, and
 * that the 主治医生 and 图像储存 pick lists each give their own column's distinct non-empty values,
 * sorted.
 */
using System;
using System.Collections.Generic;
using MELNEMEX.OrderWater.Entity;
using Xunit;

namespace MELNEMEX.OrderWater.DAL.Tests
{
    public class RegistrationTests : DatabaseTest
    {
        [Fact]
        public void RecordIsInsertedFoundAndUpdated()
        {
            AssertRecord(Registration.Instance);
        }

        [Fact]
        public void PickListsComeFromTheirColumns()
        {
            AssertPickLists<RegistrationInfo>(Registration.Instance.Insert, new Dictionary<string, Func<List<string>>>
            {
                ["主治医生"] = Registration.Instance.GetDoctors,
                ["图像储存"] = Registration.Instance.GetPictureStored,
            });
        }
    }
}
