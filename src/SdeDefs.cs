/*
 * Defines 64-bit enumerations shared across the namespace for object kinds, measurement units and
 * point cloud display modes. Every member has an explicit value, so the numbers stay fixed when
 * members are added or reordered.
 */
using System;
using System.Collections.Generic;

namespace Brimeto.Sde
{
    #region SdeDefs

    /// <summary>
    /// The values are explicit and 20 is not assigned, so casting 20 to SdeType gives a value with
    /// no name.
    /// </summary>
    public enum SdeType : Int64
    {
        Unknown = 0,
        Database = 1,
        ScanId = 2,
        CloudId = 3,
        List = 4,
        Model = 5,
        Camera = 6,
        Filter = 7,
        FilterByFence = 8,
        FilterByScan = 9,
        FilterByBox = 10,
        FilterByPlane = 11,
        FilterByFenceAndBox = 12,
        FilterCustom = 13,
        View = 14,
        Cloud = 15,
        ModelCloud = 16,
        ScanStream = 17,
        Picker = 18,
        GroundFilter = 19,
        AperturePointPicker = 21,
        ApertureModelPicker = 22,
        CurbPicker = 23,
        GutterPicker = 24,
        FilterByLuminance = 25,
        RcpExportParameter = 26,
        PodExportParameter = 27,
        PtxExportParameter = 28,
        LasExportParameter = 29,
        e57ExportParameter = 30,
        Inspection = 31,
        InspectionId = 32,
        Frame = 33,
        RoadmarkPicker = 34,
        PlanePicker = 35,
    };

    /**
    * Units.
    *
    * Mesurements are given in these units.
    * <p>
    *  ENUM value | Description
    *  ---------- | -----------
    *  Undefined  | Undefined units.
    *  Meters     | Meters
    *  SurveyFeet | Survey feet
    *  InternationalFeet | International feet
    */
    public enum SdeUnit : Int64
    {
        /// <summary>
        /// Undefined is -1, so Meters holds 0 and is the value of an uninitialized SdeUnit.
        /// </summary>
        Undefined = -1,
        Meters = 0,
        SurveyFeet = 1,
        InternationalFeet = 2
    };

    /**
    * Mode for showing the point cloud.
    */
    public enum SdeVisibilityMode : Int64
    {
        /// <summary>
        /// None is -1, so an uninitialized SdeVisibilityMode is SeeInside.
        /// </summary>
        None = -1,
        SeeInside = 0,
        Outline = 1,
    };

    #endregion
}
