/*
 * Four save targets: All (value 0, so the default), Option, Registry and Vermittler.
 */
namespace Finanzplaner.Allgemein
{ 
 public enum FileToSave
 {
     All, Option, Registry,Vermittler
 }
}
