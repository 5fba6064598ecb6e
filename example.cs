/*
 * Saves one unit of measure titled by the first command-line argument, then prints its new ID or
 * the first database error message.
 */
#:project src/Rose/Rose.csproj
#:property PublishAot=false
using Rose.Common.BusinessLayer.Exceptions;
using Rose.Procurement.BusinessLayer;
using System;
using System.Collections.Generic;

var errors = new List<ServerError>();
var unit = new ProcurementManager().MakeUnitOfMeasureInstance();
unit.Title = args[0];
Console.WriteLine(unit.Save(ref errors) ? $"Unit of measure {unit.ID} saved" : errors[0].Message);
