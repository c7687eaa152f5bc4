<?xml version="1.0" encoding="utf-8"?>
<!--
  Turns the XML written by ExportResultsHelper into an HTML page with the style sheet embedded:
  the whole results (root searchTextFileProResults) for the Html export, or one matched file
  (root searchTextFileProMatchedFile) for the content matches browser.
  It is loaded from a string without a base URI, so it must not include, import or read
  other documents.
-->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="html" indent="no" doctype-public="-//W3C//DTD HTML 4.01//EN" doctype-system="http://www.w3.org/TR/html4/strict.dtd"/>

  <xsl:param name="lang"/>
  <xsl:param name="cssStyle"/>
  <xsl:param name="showContentMatchesGraphically" select="'true'"/>
  <xsl:param name="showContentMatchesTable" select="'true'"/>
  <xsl:param name="showReplacementText" select="'false'"/>
  <xsl:param name="replacementChunkType" select="'Replacement'"/>
  <xsl:param name="yesLabel" select="'Yes'"/>
  <xsl:param name="noLabel" select="'No'"/>
  <xsl:param name="patternTypeExactMatch" select="'ExactMatch'"/>
  <xsl:param name="patternTypeApproximateMatch" select="'ApproximateMatch'"/>
  <xsl:param name="patternTypeFileSystemNamePattern" select="'FileSystemNamePattern'"/>
  <xsl:param name="patternTypeRegularExpression" select="'RegularExpression'"/>
  <xsl:param name="patternTypeDescriptionExactMatch"/>
  <xsl:param name="patternTypeDescriptionApproximateMatch"/>
  <xsl:param name="patternTypeDescriptionFileSystemNamePattern"/>
  <xsl:param name="patternTypeDescriptionRegularExpression"/>
  <xsl:param name="nameFilterBehaviourSearch" select="'Search'"/>
  <xsl:param name="nameFilterBehaviourSkip" select="'Skip'"/>
  <xsl:param name="nameFilterBehaviourDescriptionSearch"/>
  <xsl:param name="nameFilterBehaviourDescriptionSkip"/>
  <xsl:param name="reportTitle"/>
  <xsl:param name="searchCriteriaHeaderText"/>
  <xsl:param name="pathsSearchedLabel"/>
  <xsl:param name="subfoldersRecursionEnabledLabel"/>
  <xsl:param name="maxRecursionDepthLabel"/>
  <xsl:param name="backtrackAtFirstMatchEnabledLabel"/>
  <xsl:param name="folderNameFiltersAppliedLabel"/>
  <xsl:param name="fileNameFiltersAppliedLabel"/>
  <xsl:param name="contentFilterAppliedLabel"/>
  <xsl:param name="caseSensitiveEnabledLabel"/>
  <xsl:param name="matchEntireWordsOnlyLabel"/>
  <xsl:param name="skipFileAfterFirstMatchLabel"/>
  <xsl:param name="replacementExpressionLabel"/>
  <xsl:param name="fileEncodingLabel"/>
  <xsl:param name="resultsHeaderText"/>
  <xsl:param name="matchNumberHeaderText"/>
  <xsl:param name="lineNumberHeaderText"/>
  <xsl:param name="startPositionHeaderText"/>
  <xsl:param name="matchedTextHeaderText"/>
  <xsl:param name="replacementTextHeaderText"/>
  <xsl:param name="taggedLineHeaderText"/>
  <xsl:param name="countMatchesHeaderText"/>
  <xsl:param name="noResultsLabel"/>

  <xsl:template match="/">
    <html>
      <xsl:if test="$lang != ''">
        <xsl:attribute name="lang"><xsl:value-of select="$lang"/></xsl:attribute>
      </xsl:if>
      <head>
        <title><xsl:value-of select="$reportTitle"/></title>
        <style type="text/css"><xsl:value-of select="$cssStyle" disable-output-escaping="yes"/></style>
      </head>
      <body>
        <h1><xsl:value-of select="$reportTitle"/></h1>
        <xsl:apply-templates select="*"/>
      </body>
    </html>
  </xsl:template>

  <!-- Html export: the criteria, then each matched file with its matches -->
  <xsl:template match="searchTextFileProResults">
    <h2><xsl:value-of select="$searchCriteriaHeaderText"/></h2>
    <xsl:apply-templates select="searchCriteria"/>
    <h2><xsl:value-of select="$resultsHeaderText"/> (<xsl:value-of select="count(result)"/>)</h2>
    <xsl:if test="not(result)">
      <p class="noResults"><xsl:value-of select="$noResultsLabel"/></p>
    </xsl:if>
    <xsl:apply-templates select="result"/>
  </xsl:template>

  <!-- Content matches browser: every line of one file, one span per text chunk -->
  <xsl:template match="searchTextFileProMatchedFile">
    <pre class="matchedFile">
      <xsl:for-each select="taggedLine">
        <!-- The browser form reads each message as Progress(n/m) -->
        <xsl:if test="position() mod 100 = 0 or position() = last()">
          <xsl:message>Progress(<xsl:value-of select="position()"/>/<xsl:value-of select="last()"/>)</xsl:message>
        </xsl:if>
        <span class="lineNumber"><xsl:value-of select="@lineNumber"/></span>
        <xsl:apply-templates select="textChunk"/>
        <xsl:text>&#10;</xsl:text>
      </xsl:for-each>
    </pre>
  </xsl:template>

  <xsl:template match="searchCriteria">
    <table class="criteria">
      <tr>
        <th><xsl:value-of select="$pathsSearchedLabel"/></th>
        <td><ul><xsl:for-each select="pathsToSearch/path"><li class="text"><xsl:value-of select="."/></li></xsl:for-each></ul></td>
      </tr>
      <xsl:call-template name="yesNoRow">
        <xsl:with-param name="label" select="$subfoldersRecursionEnabledLabel"/>
        <xsl:with-param name="value" select="subfoldersRecursion"/>
      </xsl:call-template>
      <xsl:if test="maxRecursionDepth">
        <tr><th><xsl:value-of select="$maxRecursionDepthLabel"/></th><td><xsl:value-of select="maxRecursionDepth"/></td></tr>
      </xsl:if>
      <xsl:call-template name="yesNoRow">
        <xsl:with-param name="label" select="$backtrackAtFirstMatchEnabledLabel"/>
        <xsl:with-param name="value" select="backtrackAtFirstMatch"/>
      </xsl:call-template>
      <xsl:if test="folderNameFilters/nameFilter">
        <tr><th><xsl:value-of select="$folderNameFiltersAppliedLabel"/></th><td><ul><xsl:apply-templates select="folderNameFilters/nameFilter"/></ul></td></tr>
      </xsl:if>
      <xsl:if test="fileNameFilters/nameFilter">
        <tr><th><xsl:value-of select="$fileNameFiltersAppliedLabel"/></th><td><ul><xsl:apply-templates select="fileNameFilters/nameFilter"/></ul></td></tr>
      </xsl:if>
      <xsl:for-each select="content_search_criteria[patterns/pattern]">
        <tr><th><xsl:value-of select="$contentFilterAppliedLabel"/></th><td><xsl:apply-templates select="patterns/pattern"/></td></tr>
        <xsl:call-template name="yesNoRow">
          <xsl:with-param name="label" select="$caseSensitiveEnabledLabel"/>
          <xsl:with-param name="value" select="content_case_sensitive"/>
        </xsl:call-template>
        <xsl:call-template name="yesNoRow">
          <xsl:with-param name="label" select="$matchEntireWordsOnlyLabel"/>
          <xsl:with-param name="value" select="entire_words_only"/>
        </xsl:call-template>
        <xsl:call-template name="yesNoRow">
          <xsl:with-param name="label" select="$skipFileAfterFirstMatchLabel"/>
          <xsl:with-param name="value" select="../contentPatternSkipFileAfterFirstMatch"/>
        </xsl:call-template>
        <xsl:if test="../contentPatternFileEncoding">
          <tr><th><xsl:value-of select="$fileEncodingLabel"/></th><td><xsl:value-of select="../contentPatternFileEncoding"/></td></tr>
        </xsl:if>
        <xsl:if test="../replacementExpression">
          <tr><th><xsl:value-of select="$replacementExpressionLabel"/></th><td class="text"><xsl:value-of select="../replacementExpression"/></td></tr>
        </xsl:if>
      </xsl:for-each>
    </table>
  </xsl:template>

  <xsl:template name="yesNoRow">
    <xsl:param name="label"/>
    <xsl:param name="value"/>
    <tr>
      <th><xsl:value-of select="$label"/></th>
      <td>
        <xsl:choose>
          <xsl:when test="translate($value, 'TRUE', 'true') = 'true'"><xsl:value-of select="$yesLabel"/></xsl:when>
          <xsl:otherwise><xsl:value-of select="$noLabel"/></xsl:otherwise>
        </xsl:choose>
      </td>
    </tr>
  </xsl:template>

  <xsl:template match="nameFilter">
    <li>
      <xsl:choose>
        <xsl:when test="nameFilterBehaviour = $nameFilterBehaviourSearch"><xsl:value-of select="$nameFilterBehaviourDescriptionSearch"/></xsl:when>
        <xsl:when test="nameFilterBehaviour = $nameFilterBehaviourSkip"><xsl:value-of select="$nameFilterBehaviourDescriptionSkip"/></xsl:when>
      </xsl:choose>
      <xsl:text> - </xsl:text>
      <xsl:apply-templates select="pattern"/>
    </li>
  </xsl:template>

  <xsl:template match="pattern">
    <xsl:choose>
      <xsl:when test="patternType = $patternTypeExactMatch"><xsl:value-of select="$patternTypeDescriptionExactMatch"/></xsl:when>
      <xsl:when test="patternType = $patternTypeApproximateMatch"><xsl:value-of select="$patternTypeDescriptionApproximateMatch"/></xsl:when>
      <xsl:when test="patternType = $patternTypeFileSystemNamePattern"><xsl:value-of select="$patternTypeDescriptionFileSystemNamePattern"/></xsl:when>
      <xsl:when test="patternType = $patternTypeRegularExpression"><xsl:value-of select="$patternTypeDescriptionRegularExpression"/></xsl:when>
    </xsl:choose>
    <xsl:text>: </xsl:text>
    <span class="text"><xsl:value-of select="patternExpression"/></span>
  </xsl:template>

  <xsl:template match="result">
    <h3 class="text"><xsl:value-of select="matchedFile"/></h3>
    <xsl:if test="matchedFile/@encodingName">
      <p class="encoding"><xsl:value-of select="matchedFile/@encodingName"/></p>
    </xsl:if>
    <xsl:choose>
      <xsl:when test="contentMatchInfos">
        <p class="count"><xsl:value-of select="$countMatchesHeaderText"/>: <xsl:value-of select="count(contentMatchInfos/contentMatchInfo)"/></p>
      </xsl:when>
      <xsl:when test="taggedLines">
        <p class="count"><xsl:value-of select="$countMatchesHeaderText"/>: <xsl:value-of select="count(taggedLines/taggedLine/textChunk[@type = 'Matched'])"/></p>
      </xsl:when>
    </xsl:choose>
    <xsl:if test="$showContentMatchesTable = 'true' and contentMatchInfos">
      <table class="matches">
        <tr>
          <th><xsl:value-of select="$matchNumberHeaderText"/></th>
          <th><xsl:value-of select="$lineNumberHeaderText"/></th>
          <th><xsl:value-of select="$startPositionHeaderText"/></th>
          <th><xsl:value-of select="$matchedTextHeaderText"/></th>
          <xsl:if test="$showReplacementText = 'true'">
            <th><xsl:value-of select="$replacementTextHeaderText"/></th>
          </xsl:if>
        </tr>
        <xsl:for-each select="contentMatchInfos/contentMatchInfo">
          <tr>
            <td><xsl:value-of select="position()"/></td>
            <td><xsl:value-of select="@lineNumber"/></td>
            <td><xsl:value-of select="@startPosition"/></td>
            <td class="text"><span class="Matched"><xsl:value-of select="matchedText"/></span></td>
            <xsl:if test="$showReplacementText = 'true'">
              <td class="text"><span class="Replacement"><xsl:value-of select="replacementText"/></span></td>
            </xsl:if>
          </tr>
        </xsl:for-each>
      </table>
    </xsl:if>
    <xsl:if test="$showContentMatchesGraphically = 'true' and taggedLines">
      <table class="taggedLines">
        <tr>
          <th><xsl:value-of select="$lineNumberHeaderText"/></th>
          <th><xsl:value-of select="$taggedLineHeaderText"/></th>
        </tr>
        <xsl:for-each select="taggedLines/taggedLine">
          <tr>
            <td class="lineNumber"><xsl:value-of select="@lineNumber"/></td>
            <td class="taggedLine"><xsl:apply-templates select="textChunk"/></td>
          </tr>
        </xsl:for-each>
      </table>
    </xsl:if>
  </xsl:template>

  <!-- The whole line is left out (the chunks hold it), and so are replacements unless shown.
       Nothing is written between chunks, so a Replacement span directly follows its Matched span. -->
  <xsl:template match="textChunk">
    <xsl:if test="@type != 'WholeLine' and (@type != $replacementChunkType or $showReplacementText = 'true')">
      <span class="{@type}" extendedInfos="{@extendedInfos}" title="{@typeDescription}"><xsl:value-of select="."/></span>
    </xsl:if>
  </xsl:template>
</xsl:stylesheet>
