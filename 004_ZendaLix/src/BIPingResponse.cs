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
        EnrolledWithUnknownProfile = 3
    }
}
