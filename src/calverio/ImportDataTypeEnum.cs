/*
 * Import data type codes; only VystaveneFaktury, value 0, is defined.
 */
namespace calverio
{
	internal enum ImportDataTypeEnum : int
	{
		VystaveneFaktury = 0
	}
}
