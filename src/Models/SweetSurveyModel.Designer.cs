#pragma warning disable 1591

using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

[assembly: EdmSchemaAttribute()]
[assembly: EdmRelationshipAttribute("SweetSurveyModel", "EditorSurvey", "Editor", System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(SweetSurvey.Models.Editor), "Survey", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(SweetSurvey.Models.Survey), true)]
[assembly: EdmRelationshipAttribute("SweetSurveyModel", "SurveyQuestion", "Survey", System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(SweetSurvey.Models.Survey), "Question", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(SweetSurvey.Models.Question), true)]
[assembly: EdmRelationshipAttribute("SweetSurveyModel", "QuestionOption", "Question", System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(SweetSurvey.Models.Question), "Option", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(SweetSurvey.Models.Option), true)]
[assembly: EdmRelationshipAttribute("SweetSurveyModel", "OptionAnswer", "Option", System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(SweetSurvey.Models.Option), "Answer", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(SweetSurvey.Models.Answer), true)]
[assembly: EdmRelationshipAttribute("SweetSurveyModel", "ParticipatorAnswer", "Participator", System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(SweetSurvey.Models.Participator), "Answer", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(SweetSurvey.Models.Answer), true)]

namespace SweetSurvey.Models
{
    /// <summary>
    /// There are no comments for Editor in the schema.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="SweetSurveyModel", Name="Editor")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class Editor : EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new Editor object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        public static Editor CreateEditor(global::System.String id)
        {
            return new Editor { Id = id };
        }

        #endregion

        #region Primitive Properties

        private string _Id;
        /// <summary>
        /// There are no comments for Id in the schema.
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
                if (_Id != value)
                {
                    ReportPropertyChanging("Id");
                    _Id = StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("Id");
                }
            }
        }

        #endregion


        #region Navigation Properties
    
        /// <summary>
        /// There are no comments for Surveys in the schema.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("SweetSurveyModel", "EditorSurvey", "Survey")]
        public EntityCollection<Survey> Surveys
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Survey>("SweetSurveyModel.EditorSurvey", "Survey");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Survey>("SweetSurveyModel.EditorSurvey", "Survey", value);
                }
            }
        }

        #endregion
    }
    
    [EdmEntityTypeAttribute(NamespaceName="SweetSurveyModel", Name="Option")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class Option : EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new Option object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        /// <param name="questionId">Initial value of the QuestionId property.</param>
        /// <param name="text">Initial value of the Text property.</param>
        /// <param name="index">Initial value of the Index property.</param>
        public static Option CreateOption(global::System.String id, global::System.String questionId, global::System.String text, global::System.Int16 index)
        {
            return new Option { Id = id, QuestionId = questionId, Text = text, Index = index };
        }

        #endregion

        #region Primitive Properties

        private string _Id;
        /// <summary>
        /// There are no comments for Id in the schema.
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
                if (_Id != value)
                {
                    ReportPropertyChanging("Id");
                    _Id = StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("Id");
                }
            }
        }

        private string _QuestionId;
        /// <summary>
        /// There are no comments for QuestionId in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String QuestionId
        {
            get
            {
                return _QuestionId;
            }
            set
            {
                ReportPropertyChanging("QuestionId");
                _QuestionId = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("QuestionId");
            }
        }

        private string _Text;
        /// <summary>
        /// There are no comments for Text in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String Text
        {
            get
            {
                return _Text;
            }
            set
            {
                ReportPropertyChanging("Text");
                _Text = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Text");
            }
        }

        private short _Index;
        /// <summary>
        /// There are no comments for Index in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 Index
        {
            get
            {
                return _Index;
            }
            set
            {
                ReportPropertyChanging("Index");
                _Index = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Index");
            }
        }

        #endregion


        #region Navigation Properties
    
        /// <summary>
        /// There are no comments for Question in the schema.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("SweetSurveyModel", "QuestionOption", "Question")]
        public Question Question
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Question>("SweetSurveyModel.QuestionOption", "Question").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Question>("SweetSurveyModel.QuestionOption", "Question").Value = value;
            }
        }
        /// <summary>
        /// There are no comments for Question in the schema.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Question> QuestionReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Question>("SweetSurveyModel.QuestionOption", "Question");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Question>("SweetSurveyModel.QuestionOption", "Question", value);
                }
            }
        }
    
        /// <summary>
        /// There are no comments for Answers in the schema.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("SweetSurveyModel", "OptionAnswer", "Answer")]
        public EntityCollection<Answer> Answers
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Answer>("SweetSurveyModel.OptionAnswer", "Answer");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Answer>("SweetSurveyModel.OptionAnswer", "Answer", value);
                }
            }
        }

        #endregion
    }

    /// <summary>
    /// There are no comments for Survey in the schema.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="SweetSurveyModel", Name="Survey")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class Survey : EntityObject
    {
        #region Primitive Properties

        private global::System.String _Id;
        /// <summary>
        /// There are no comments for Id in the schema.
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
                if (_Id != value)
                {
                    ReportPropertyChanging("Id");
                    _Id = StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("Id");
                }
            }
        }

        private global::System.String _EditorId;
        /// <summary>
        /// There are no comments for EditorId in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String EditorId
        {
            get
            {
                return _EditorId;
            }
            set
            {
                ReportPropertyChanging("EditorId");
                _EditorId = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("EditorId");
            }
        }

        private global::System.String _Title;
        /// <summary>
        /// There are no comments for Title in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String Title
        {
            get
            {
                return _Title;
            }
            set
            {
                ReportPropertyChanging("Title");
                _Title = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Title");
            }
        }

        private global::System.DateTime _DateCreated;
        /// <summary>
        /// There are no comments for DateCreated in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime DateCreated
        {
            get
            {
                return _DateCreated;
            }
            set
            {
                ReportPropertyChanging("DateCreated");
                _DateCreated = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DateCreated");
            }
        }

        #endregion

        #region Navigation Properties

        /// <summary>
        /// There are no comments for Editor in the schema.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("SweetSurveyModel", "EditorSurvey", "Editor")]
        public Editor Editor
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Editor>("SweetSurveyModel.EditorSurvey", "Editor").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Editor>("SweetSurveyModel.EditorSurvey", "Editor").Value = value;
            }
        }
        /// <summary>
        /// There are no comments for Editor in the schema.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Editor> EditorReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Editor>("SweetSurveyModel.EditorSurvey", "Editor");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Editor>("SweetSurveyModel.EditorSurvey", "Editor", value);
                }
            }
        }

        /// <summary>
        /// There are no comments for Questions in the schema.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("SweetSurveyModel", "SurveyQuestion", "Question")]
        public EntityCollection<Question> Questions
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Question>("SweetSurveyModel.SurveyQuestion", "Question");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Question>("SweetSurveyModel.SurveyQuestion", "Question", value);
                }
            }
        }

        #endregion
    }

    /// <summary>
    /// There are no comments for Question in the schema.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="SweetSurveyModel", Name="Question")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class Question : EntityObject
    {
        #region Primitive Properties

        private global::System.String _Id;
        /// <summary>
        /// There are no comments for Id in the schema.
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
                if (_Id != value)
                {
                    ReportPropertyChanging("Id");
                    _Id = StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("Id");
                }
            }
        }

        private global::System.String _SurveyId;
        /// <summary>
        /// There are no comments for SurveyId in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String SurveyId
        {
            get
            {
                return _SurveyId;
            }
            set
            {
                ReportPropertyChanging("SurveyId");
                _SurveyId = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("SurveyId");
            }
        }

        private global::System.String _Title;
        /// <summary>
        /// There are no comments for Title in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String Title
        {
            get
            {
                return _Title;
            }
            set
            {
                ReportPropertyChanging("Title");
                _Title = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Title");
            }
        }

        private global::System.Int16 _Index;
        /// <summary>
        /// There are no comments for Index in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 Index
        {
            get
            {
                return _Index;
            }
            set
            {
                ReportPropertyChanging("Index");
                _Index = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Index");
            }
        }

        #endregion

        #region Navigation Properties

        /// <summary>
        /// There are no comments for Survey in the schema.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("SweetSurveyModel", "SurveyQuestion", "Survey")]
        public Survey Survey
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Survey>("SweetSurveyModel.SurveyQuestion", "Survey").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Survey>("SweetSurveyModel.SurveyQuestion", "Survey").Value = value;
            }
        }
        /// <summary>
        /// There are no comments for Survey in the schema.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Survey> SurveyReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Survey>("SweetSurveyModel.SurveyQuestion", "Survey");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Survey>("SweetSurveyModel.SurveyQuestion", "Survey", value);
                }
            }
        }

        /// <summary>
        /// There are no comments for Options in the schema.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("SweetSurveyModel", "QuestionOption", "Option")]
        public EntityCollection<Option> Options
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Option>("SweetSurveyModel.QuestionOption", "Option");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Option>("SweetSurveyModel.QuestionOption", "Option", value);
                }
            }
        }

        #endregion
    }

    /// <summary>
    /// There are no comments for Participator in the schema.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="SweetSurveyModel", Name="Participator")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class Participator : EntityObject
    {
        #region Primitive Properties

        private global::System.String _Id;
        /// <summary>
        /// There are no comments for Id in the schema.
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
                if (_Id != value)
                {
                    ReportPropertyChanging("Id");
                    _Id = StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("Id");
                }
            }
        }

        private global::System.DateTime _Date;
        /// <summary>
        /// There are no comments for Date in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime Date
        {
            get
            {
                return _Date;
            }
            set
            {
                ReportPropertyChanging("Date");
                _Date = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Date");
            }
        }

        #endregion

        #region Navigation Properties

        /// <summary>
        /// There are no comments for Answers in the schema.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("SweetSurveyModel", "ParticipatorAnswer", "Answer")]
        public EntityCollection<Answer> Answers
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Answer>("SweetSurveyModel.ParticipatorAnswer", "Answer");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Answer>("SweetSurveyModel.ParticipatorAnswer", "Answer", value);
                }
            }
        }

        #endregion
    }
}
