/*
 * Note kinds numbered one to nine with no gaps; zero matches none, so a default value is not a
 * valid note type.
 */
namespace Lorvonia.Core.Enums
{
    public enum NoteTypes
    {
        User_note = 1,
        Transaction_note = 2,
        Company_note = 3,
        User_comms_note = 4,
        Medisynq_user_tracking = 5,
        Covisure_test = 6,
        Sofia_test = 7,
        Lyra_test = 8,
        Vaccination = 9
    }
}
