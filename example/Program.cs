/*
 * Runs the DAL end to end on a fresh database: two patients go in, one with a film path and one
 * with an empty one, then the doctor list, the first record and the film-less patients are
 * printed, and the count is printed again after 王五's path is set.
 */
using System;
using System.IO;
using MELNEMEX.OrderWater.DAL;
using MELNEMEX.OrderWater.Entity;
using Microsoft.Practices.EnterpriseLibrary.Data;

// A fresh database file, the one App.config names, made from the schema through the stand-in.
File.Delete("example.db");
Database database = DatabaseFactory.CreateDatabase();
database.ExecuteNonQuery(database.GetSqlStringCommand(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "OrderWater.sql"))));

Patient.Instance.Insert(new PatientInfo { 姓名 = "张三", ID号 = "1001", 主管医生 = "李医生", 胶片地址 = @"films\1001" });
Patient.Instance.Insert(new PatientInfo { 姓名 = "王五", ID号 = "1002", 主管医生 = "赵医生", 胶片地址 = "" });

Console.WriteLine("GetDoctors: " + string.Join(", ", Patient.Instance.GetDoctors()));
PatientInfo first = Patient.Instance.FindByID(1);
Console.WriteLine("FindByID(1): {0} {1} {2}", first.姓名, first.ID号, first.胶片地址);
// Keys join name and ID number with "|", so only 王五 is listed.
Console.WriteLine("GetAllNoPicture: " + string.Join(", ", Patient.Instance.GetAllNoPicture().Keys));
Console.WriteLine("UpdatePicturePath(王五, 1002): " + Patient.Instance.UpdatePicturePath("王五", "1002", @"films\1002"));
Console.WriteLine("GetAllNoPicture: " + Patient.Instance.GetAllNoPicture().Count + " left");
