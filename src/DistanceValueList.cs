// The forward speeds of input_Controller, by distance; nothing reads it yet.
public class DistanceValueList
{
}
