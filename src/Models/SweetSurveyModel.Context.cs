/*
 * Entity Framework object context and entity classes for the survey model.
 * SweetSurveyModelContainer exposes one ObjectSet per entity set, created on first access and
 * cached per context instance, and every constructor switches lazy loading on. Answer is an
 * EntityObject whose scalar setters report changes to its context for change tracking, and whose
 * navigation properties Option and Participator read and write through the relationship manager by
 * association name.
 */
namespace SweetSurvey.Models {
      using System;
      using System.ComponentModel;
      using System.Data.Objects;
      using System.Data.EntityClient;
      using System.Data.Objects.DataClasses;
      using System.Data.Metadata.Edm;
      using System.Xml.Serialization;
      using System.Runtime.Serialization;

      /// <summary>
      /// Each instance tracks its own entities; the repositories create a new one per call, so
      /// entities from different calls are not shared.
      /// </summary>
      public class SweetSurveyModelContainer : ObjectContext {
            /// <summary>
            /// Each backing field stays null until its property is first read.
            /// </summary>
            private ObjectSet<Question> _Questions;
            private ObjectSet<Option> _Options;
            private ObjectSet<Survey> _Surveys;
            private ObjectSet<Answer> _Answers;
            private ObjectSet<Editor> _Editors;
            private ObjectSet<Participator> _Participators;

            /// <summary>
            /// "name=SweetSurveyModelContainer" looks up a named connection string in
            /// configuration; the second argument is the default container name used to resolve
            /// entity set names such as "Questions".
            /// </summary>
            public SweetSurveyModelContainer() : base("name=SweetSurveyModelContainer", "SweetSurveyModelContainer")
            {
                // With lazy loading on, navigation properties such as Answer.Option load from the
                // store on first access while the entity is attached to this context.
                ContextOptions.LazyLoadingEnabled = true;
            }

            /// <summary>
            /// Takes an entity connection string directly instead of a named one; lazy loading is
            /// set the same way.
            /// </summary>
            public SweetSurveyModelContainer(string connectionString) : base(connectionString, "SweetSurveyModelContainer")
            {
                ContextOptions.LazyLoadingEnabled = true;
            }

            /// <summary>
            /// Uses an already created EntityConnection; lazy loading is set the same way.
            /// </summary>
            public SweetSurveyModelContainer(EntityConnection connection) : base(connection, "SweetSurveyModelContainer")
            {
                ContextOptions.LazyLoadingEnabled = true;
            }

            public ObjectSet<Question> Questions
            {
                get
                {
                    // The set is created once per context and reused; the string passed must match
                    // an entity set name in the model.
                    if (_Questions == null)
                    {
                        _Questions = CreateObjectSet<Question>("Questions");
                    }
                    return _Questions;
                }
            }

            public ObjectSet<Option> Options
            {
                get
                {
                    if (_Options == null)
                    {
                        _Options = CreateObjectSet<Option>("Options");
                    }
                    return _Options;
                }
            }

            public ObjectSet<Survey> Surveys
            {
                get
                {
                    if (_Surveys == null)
                    {
                        _Surveys = CreateObjectSet<Survey>("Surveys");
                    }
                    return _Surveys;
                }
            }

            public ObjectSet<Answer> Answers
            {
                get
                {
                    if (_Answers == null)
                    {
                        _Answers = CreateObjectSet<Answer>("Answers");
                    }
                    return _Answers;
                }
            }

            public ObjectSet<Editor> Editors
            {
                get
                {
                    if (_Editors == null)
                    {
                        _Editors = CreateObjectSet<Editor>("Editors");
                    }
                    return _Editors;
                }
            }

            public ObjectSet<Participator> Participators
            {
                get
                {
                    if (_Participators == null)
                    {
                        _Participators = CreateObjectSet<Participator>("Participators");
                    }
                    return _Participators;
                }
            }

            /// <summary>
            /// Each AddTo method adds the object to the named entity set, the same as calling
            /// AddObject on the matching ObjectSet; it is saved by the next SaveChanges.
            /// </summary>
            public void AddToQuestions(Question question)
            {
                AddObject("Questions", question);
            }

            public void AddToOptions(Option option)
            {
                AddObject("Options", option);
            }

            public void AddToSurveys(Survey survey)
            {
                AddObject("Surveys", survey);
            }

            public void AddToAnswers(Answer answer)
            {
                AddObject("Answers", answer);
            }

            public void AddToEditors(Editor editor)
            {
                AddObject("Editors", editor);
            }

            public void AddToParticipators(Participator participator)
            {
                AddObject("Participators", participator);
            }
      }
        
        /// <summary>
        /// An answer links one option to one participator by OptionId and ParticipatorId, with Id
        /// as its key.
        /// </summary>
        [EdmEntityTypeAttribute(NamespaceName="SweetSurveyModel", Name="Answer")]
        [DataContractAttribute(IsReference=true)]
        [Serializable()]
        public class Answer : EntityObject {
            /// <summary>
            /// Create a new Answer object.
            /// </summary>
            /// <param name="id">Initial value of the Id property.</param>
            /// <param name="optionId">Initial value of the OptionId property.</param>
            /// <param name="participatorId">Initial value of the ParticipatorId property.</param>
            public static Answer CreateAnswer(global::System.String id, global::System.String optionId, global::System.String participatorId) {
                // Sets the three non-nullable properties; the new answer is not attached to any
                // context.
                Answer answer = new Answer();
                answer.Id = id;
                answer.OptionId = optionId;
                answer.ParticipatorId = participatorId;
                return answer;
            }
            private global::System.String _Id;
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
            [DataMemberAttribute()]
            public global::System.String Id
            {
                get
                {
                    return _Id;
                }
                set
                {
                    // The equality check means assigning the current Id reports no change.
                    if (_Id != value)
                    {
                        ReportPropertyChanging("Id");
                        // SetValidValue with false rejects null, enforcing IsNullable=false when
                        // the value is assigned instead of at save time.
                        _Id = StructuralObject.SetValidValue(value, false);
                        ReportPropertyChanged("Id");
                    }
                }
            }
            private global::System.String _OptionId;
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
            [DataMemberAttribute()]
            public global::System.String OptionId
            {
                get
                {
                    return _OptionId;
                }
                set
                {
                    // Unlike Id there is no equality check, so assigning the same value still
                    // reports a change.
                    ReportPropertyChanging("OptionId");
                    _OptionId = StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("OptionId");
                }
            }
            private global::System.String _ParticipatorId;
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
            [DataMemberAttribute()]
            public global::System.String ParticipatorId
            {
                get
                {
                    return _ParticipatorId;
                }
                set
                {
                    ReportPropertyChanging("ParticipatorId");
                    _ParticipatorId = StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("ParticipatorId");
                }
            }
            /// <summary>
            /// Getting reads Value of the related reference, which lazy loading fills on first
            /// access; setting changes the relationship, which the context records.
            /// </summary>
            [EdmRelationshipNavigationPropertyAttribute("SweetSurveyModel", "OptionAnswer", "Option")]
            [XmlIgnoreAttribute()]
            [SoapIgnoreAttribute()]
            [DataMemberAttribute()]
            public Option Option
            {
                get
                {
                    return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Option>("SweetSurveyModel.OptionAnswer", "Option").Value;
                }
                set
                {
                    ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Option>("SweetSurveyModel.OptionAnswer", "Option").Value = value;
                }
            }
            /// <summary>
            /// Exposes the EntityReference itself, for explicit loading or working with the related
            /// key; the setter ignores null and otherwise initializes the reference from the given
            /// one.
            /// </summary>
            [BrowsableAttribute(false)]
            [DataMemberAttribute()]
            public EntityReference<Option> OptionReference
            {
                get
                {
                    return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Option>("SweetSurveyModel.OptionAnswer", "Option");
                }
                set
                {
                    if ((value != null))
                    {
                        ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Option>("SweetSurveyModel.OptionAnswer", "Option", value);
                    }
                }
            }
            /// <summary>
            /// Works like Option but over the participator association; with lazy loading the
            /// participator is fetched on first read.
            /// </summary>
            [EdmRelationshipNavigationPropertyAttribute("SweetSurveyModel", "ParticipatorAnswer", "Participator")]
            [XmlIgnoreAttribute()]
            [SoapIgnoreAttribute()]
            [DataMemberAttribute()]
            public Participator Participator
            {
                get
                {
                    return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Participator>("SweetSurveyModel.ParticipatorAnswer", "Participator").Value;
                }
                set
                {
                    ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Participator>("SweetSurveyModel.ParticipatorAnswer", "Participator").Value = value;
                }
            }
            /// <summary>
            /// Same pattern as OptionReference for the participator association; a null value is
            /// ignored.
            /// </summary>
            [BrowsableAttribute(false)]
            [DataMemberAttribute()]
            public EntityReference<Participator> ParticipatorReference
            {
                get
                {
                    return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Participator>("SweetSurveyModel.ParticipatorAnswer", "Participator");
                }
                set
                {
                    if ((value != null))
                    {
                        ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Participator>("SweetSurveyModel.ParticipatorAnswer", "Participator", value);
                    }
                }
            }
        }
}
