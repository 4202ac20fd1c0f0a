/*
 * Returns a fixed build time from stored ticks and a constant label.
 */
using System;
namespace TalmeVel{public static class Timestamp{public static DateTime BuildAt { get { return new DateTime(637962647518966629); } }
public static string TimeStampedBy { get { return "GARRATO.GarroNex.BLL.TS"; } } }}
