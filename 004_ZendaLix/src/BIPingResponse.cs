namespace ZendaLix
{
   
    public enum BIPingResponse
    {        
        /// <summary>
        /// Fail is the only negative value; the others are enrolment states.
        /// </summary>
        Fail = -1,
        NotEnrolled = 0,
        EnrolledWithThisProfile = 1,
        EnrolledWithKnownProfile = 2,
        EnrolledWithUnknownProfile = 3,

        // The names the legacy profiles screen (022 ProfileView) reads them under.
        Error = Fail,
        Success = NotEnrolled,
        Enrolled = EnrolledWithThisProfile,
        AlreadyEnrolled = EnrolledWithKnownProfile,
        EnrolledMissingPolicy = EnrolledWithUnknownProfile
    }
}
